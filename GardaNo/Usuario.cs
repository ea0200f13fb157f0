/*
 * Data holder of ten string properties; numeric-looking values like edad, estatura, peso and IMC
 * are text.
 */
namespace GardaNo
{
    public class Usuario
    {
        public string Id { get; set; }
        public string nombre { get; set; }
        public string edad { get; set; }
        public string estatura { get; set; }
        public string peso { get; set; }
        /// <summary>
        /// Unlike IMC.Imc, this IMC value is a string, so the two are not directly comparable.
        /// </summary>
        public string IMC { get; set; }
        public string perfil { get; set; }
        public string dieta { get; set; }
        public string rutina { get; set; }
        public string st { get; set; }
    }
}
