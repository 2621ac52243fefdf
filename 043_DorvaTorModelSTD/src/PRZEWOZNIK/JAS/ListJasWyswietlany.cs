using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// List JAS na liście historii: dane nadania (numer listu, daty, zamknięcie, zaznaczenie) z
    /// DaneNadania, bez paczek i kontrahentów, które czyta GetListJas. Do etykiety potrzebny jest
    /// identyfikator JAS (IdOperatora), a do manifestu odbiorca, opis, liczba paczek i pobranie.
    /// </summary>
    public class ListJasWyswietlany : DaneNadania, IPozycjaZestawienia
    {
        /// <summary>
        /// Identyfikator listu w systemie JAS, pod którym pobierana jest etykieta.
        /// </summary>
        public int IdOperatora { get; set; }

        public string AdresOdbiorcy { get; set; }

        public string Opis { get; set; }

        public int LiczbaPaczek { get; set; }

        public decimal KwotaPobrania { get; set; }

        public string GetAdresOdbiorcy()
        {
            return AdresOdbiorcy ?? string.Empty;
        }

        public string GetOpis()
        {
            return Opis ?? string.Empty;
        }

        public int GetLiczbaPodpaczek()
        {
            return LiczbaPaczek;
        }

        public decimal GetKwotaPobrania()
        {
            return KwotaPobrania;
        }
    }
}
