/*
 * Data holder of eight string properties; fecha, semana, repeticiones, series and peso are all
 * stored as unparsed text.
 */
namespace GardaNo
{
    public class SobrecargasClass
    {
        public string id { get; set; }
        public string usuario { get; set; }
        public string ejercicio { get; set; }
        public string fecha { get; set; }
        public string semana { get; set; }
        public string repeticiones { get; set; }
        public string series { get; set; }
        public string peso { get; set; }
    }
}
