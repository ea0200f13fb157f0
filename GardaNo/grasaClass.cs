/*
 * Pairs the string Fecha with a double Grasa value, unchecked.
 */
namespace GardaNo
{
    public class grasaClass
    {
        public string Fecha { get; set; }
        public double Grasa { get; set; }
    }
}
