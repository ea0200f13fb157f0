/*
 * Pairs the string Fecha with a double Edad value, unchecked.
 */
namespace GardaNo
{
    public class edadClass
    {
        public string Fecha { get; set; }
        public double Edad { get; set; }
    }
}
