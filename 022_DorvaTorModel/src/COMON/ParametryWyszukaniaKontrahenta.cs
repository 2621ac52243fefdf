namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Filtry wyszukiwania kontrahentów. Puste pole nie zawęża wyniku; CzySzukacWAdresach rozszerza
    /// wyszukiwanie o adresy kontrahenta.
    /// </summary>
    public class ParametryWyszukaniaKontrahenta
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string NIP { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string Miasto { get; set; }
        public string KodPocztowy { get; set; }
        public string Ulica { get; set; }
        public bool CzySzukacWAdresach { get; set; }
    }
}
