namespace DorvaTor.ModelSTD.MAGAZYN.KOLUMNY
{
    /// <summary>
    /// Nazwy kolumn tabeli definicji tabel dodatkowych (zapytań) magazynu.
    /// </summary>
    public class KolMagDod
    {
        public static string NAZWA = "NAZWA";
        public static string SZABLON = "SZABLON";
        public static string SZABLON_WIERSZA = "SZABLON_WIERSZA";
        public static string TYP_TABELI = "TYP_TABELI";
    }
}
