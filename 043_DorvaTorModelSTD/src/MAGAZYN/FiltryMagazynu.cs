namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Bieżące filtry modułu magazynu: zakres dat oraz sposób pokazywania pozycji.
    /// </summary>
    public class FiltryMagazynu
    {
        public string FiltrDaty { get; set; }
        public bool CzyDekompletacja { get; set; }
        public bool CzyLaczenie { get; set; }
    }
}
