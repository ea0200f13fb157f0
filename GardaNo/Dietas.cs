/*
 * Data holder of sixteen string properties with no behavior; every value, including the lettered
 * variants of each group, is free text.
 */
namespace GardaNo
{
    public class Dietas
    {
        public string Descripcion { get; set; }
        public string Notas { get; set; }
        public string Desayuno { get; set; }
        public string Desayunob { get; set; }
        public string Desayunoc { get; set; }
        public string Desayunod { get; set; }
        /// <summary>
        /// Col1 and Col2 sit between the meal groups only by declaration order; nothing here gives
        /// them a format.
        /// </summary>
        public string Col1 { get; set; }
        public string Comida { get; set; }
        public string Comidab { get; set; }
        public string Comidac { get; set; }
        public string Comidad { get; set; }
        public string Col2 { get; set; }
        public string Cena { get; set; }
        public string Cenab { get; set; }
        public string Cenac { get; set; }
        public string Cenad { get; set; }
    }
}
