/*
 * Data holder of nine string properties with no logic.
 */
namespace GardaNo
{
    public class Rut
    {
        public string notas { get; set; }
        /// <summary>
        /// Each of these fields is free text; nothing here enforces a format or a non-null value.
        /// </summary>
        public string pecho { get; set; }
        public string espalda { get; set; }
        public string hombros { get; set; }
        public string biceps { get; set; }
        public string triceps { get; set; }
        public string abdomen { get; set; }
        public string inferior { get; set; }
        public string cardio { get; set; }
    }
}
