/*
 * Pairs the string Fecha with a double Imc value; nothing is validated.
 */
namespace GardaNo
{
    public class IMC
    {
        public string Fecha { get; set; }
        public double Imc { get; set; }
    }
}
