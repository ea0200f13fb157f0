/*
 * Two-string data holder; Ruta is plain text and is not checked here.
 */
namespace GardaNo
{
    public class Recordatorio
    {
        public string Tipo { get; set; }
        public string Ruta { get; set; }
    }
}
