using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// Works out the category of the fulfilling document. With the default categories on, or the
    /// dictionary field rule off, no category is given (null), and Subiekt GT applies its own.
    /// Otherwise the document's custom dictionary field holds the id of a dictionary entry, and
    /// the mapping for that id gives the category.
    /// </summary>
    public class WyznaczanieKategoriiDokumentuRealizujacegoSubiektGt
    {
        public KategoriaSubiektGt Wyznacz(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            if (ustawienia == null || ustawienia.StosujDomyslneKategorieDokumentow || !ustawienia.WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego)
            {
                return null;
            }

            PoleWlasneSubiektGT pole = ustawienia.PoleSlownikoweZDocelowaKategoriaDokumentu;
            if (pole == null)
            {
                throw new KomunikatException("Nie wybrano pola własnego słownikowego, z którego ma być wyznaczana kategoria dokumentu końcowego");
            }

            string idWartosci = dokument?.PolaWlasne?.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
            if (string.IsNullOrWhiteSpace(idWartosci))
            {
                throw new KomunikatException($"Pole własne '{pole.Nazwa}' dokumentu jest puste, nie wyznaczono kategorii dokumentu końcowego");
            }

            WartoscPolaNaKategorieSubiektGt mapowanie = ustawienia.MapowaniePolaSlownikowegoNaKategorie?.FirstOrDefault(x => x.IdWartosci.ToString() == idWartosci.Trim());
            if (mapowanie?.Kategoria == null)
            {
                throw new KomunikatException($"Nie znaleziono mapowania wartości pola własnego '{pole.Nazwa}' (id {idWartosci}) na kategorię dokumentu końcowego");
            }
            return mapowanie.Kategoria;
        }
    }
}
