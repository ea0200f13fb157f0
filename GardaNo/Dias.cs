/*
 * Data holder for three string fields; even id is kept as text.
 */
namespace GardaNo
{
    public class Dias
    {
        public string id { get; set; }
        public string dia { get; set; }
        public string titulo { get; set; }
    }
}
