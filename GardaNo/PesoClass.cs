/*
 * Pairs the string Fecha with a double Peso value, unchecked.
 */
namespace GardaNo
{
    public class PesoClass
    {
        public string Fecha { get;set; }
        public double Peso { get; set; }
    }
}
