/*
 * Single-field data holder; idDieta is stored as a string, not a number.
 */
namespace GardaNo
{
    public class DietaUsuario
    {
        public string idDieta { get; set; }
    }
}
