/*
 * Pairs the string Fecha with a double Masa value, unchecked.
 */
namespace GardaNo
{
    public class MasaClass
    {
        public string Fecha { get; set; }
        public double Masa { get; set; }
    }
}
