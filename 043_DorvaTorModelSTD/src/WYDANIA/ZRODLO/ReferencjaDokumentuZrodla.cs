namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Wskazanie dokumentu w systemie źródłowym.
    /// </summary>
    public class ReferencjaDokumentuZrodla
    {
        public string IdDokumentu { get; set; }
        public string NumerDokumentu { get; set; }
    }
}
