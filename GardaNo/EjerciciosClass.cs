/*
 * Data holder of nine string properties; numeric-looking values such as sets, reps and fuerza are
 * kept as text.
 */
namespace GardaNo
{
    public class EjerciciosClass
    {
        public string id { get; set; }
        public string categoria { get; set; }
        public string ejercicio { get; set; }
        public string notas { get; set; }
        /// <summary>
        /// Arithmetic on sets or reps needs parsing first, since no conversion happens here.
        /// </summary>
        public string sets { get; set; }
        public string reps { get; set; }
        public string fuerza { get; set; }
        public string idvideo { get; set; }
        public string titulo { get; set; }

    }
}
