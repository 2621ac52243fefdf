using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// List JAS na liście historii: dane nadania (numer listu, daty, zamknięcie, zaznaczenie) z
    /// DaneNadania, bez paczek i kontrahentów, które czyta GetListJas.
    /// </summary>
    public class ListJasWyswietlany : DaneNadania
    {
    }
}
