using System;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Filters of a party search in Subiekt nexo (SubiektNexoService.WyszukajKontrahentow); an empty
    /// value filters nothing.
    /// </summary>
    [Serializable]
    public class ParametryWyszukiwaniaKontrahentaSubiektNexo
    {
        public ParametryWyszukiwaniaKontrahentaSubiektNexo()
        {
        }

        public string Symbol { get; set; }

        public string Nazwa { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }
    }
}
