namespace DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE
{
    /// <summary>
    /// Przypisanie scenariusza kompletacji do użytkownika z limitem podejmowanych dokumentów.
    /// </summary>
    public class ScenariuszUzytkownika
    {
        public long Id { get; set; }
        public int IdUzytkownika { get; set; }
        public int IdScenariusza { get; set; }
        public bool CzyAktywny { get; set; }
        public int MaxWydanychDokumentow { get; set; }
    }
}
