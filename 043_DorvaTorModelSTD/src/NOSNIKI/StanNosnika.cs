using System;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Zapisany stan nośnika: gdzie stoi i kto go trzyma (0 - nikt). Id to identyfikator nośnika.
    /// </summary>
    [Serializable]
    public class StanNosnika
    {
        public int Id { get; set; }
        public string Lokalizacja { get; set; }
        public int IdLokalizacji { get; set; }
        public int IdUzytkownika { get; set; }
    }
}
