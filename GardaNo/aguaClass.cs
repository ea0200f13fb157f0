/*
 * Pairs the string Fecha with a double Agua value, unchecked.
 */
namespace GardaNo
{
    public class aguaClass
    {
        public string Fecha { get; set; }
        public double Agua { get; set; }
    }
}
