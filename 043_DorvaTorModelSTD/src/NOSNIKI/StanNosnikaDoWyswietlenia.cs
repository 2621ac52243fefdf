using System;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Stan nośnika razem z danymi nośnika i nazwą trzymającego go użytkownika.
    /// </summary>
    [Serializable]
    public class StanNosnikaDoWyswietlenia
    {
        public NosnikDoWyswietlenia Nosnik { get; set; }
        public StanNosnika Stan { get; set; }
        public string Uzytkownik { get; set; }
    }
}
