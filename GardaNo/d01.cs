namespace GardaNo
{
    /// <summary>
    /// Carries only a diet identifier, held as a string.
    /// </summary>
    public class d01
    {
        public string idDieta { get; set; }
    }
}
