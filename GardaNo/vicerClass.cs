/*
 * Pairs the string Fecha with a double Vicer value, unchecked.
 */
namespace GardaNo
{
    public class vicerClass
    {
        public string Fecha { get; set; }
        public double Vicer { get; set; }
    }
}
