/*
 * Pairs the string Fecha with a double Osea value, unchecked.
 */
namespace GardaNo
{
    public class oseaClass
    {
        public string Fecha { get; set; }
        public double Osea { get; set; }
    }
}
