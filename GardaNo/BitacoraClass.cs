/*
 * Plain data holder of three string properties, with no logic or validation.
 */
namespace GardaNo
{
    public class BitacoraClass
    {
        public string Texto { get; set; }
        public string Fecha { get; set; }
        public string Tipo { get; set; }
    }
}
