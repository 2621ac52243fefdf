using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE
{
    /// <summary>
    /// Sets the picking scenario of warehouse documents from the condition groups: the first group
    /// (in the order of the group definitions) whose conditions the document and its positions meet
    /// and that has a scenario assigned (RodzajUstawienia.GrupaWarunkowNaScenariuszWydania) gives the
    /// scenario, which is saved for the document. Both settings are read once, when the service is made.
    /// </summary>
    public class WyznaczanieScenariuszyService
    {
        private readonly IBazaDokumentowMagazynowych _bazaWydania;
        private readonly int _idUzytkownika;
        private readonly GrupyWarunkowWydaniaUstawienia _definicjeGrup;
        private readonly GuidNaWartoscSlownikaUstawienia _scenariuszeGrup;
        private readonly AtrybutyWarunkoweMagazynService _atrybutyWarunkowe = new AtrybutyWarunkoweMagazynService();

        public WyznaczanieScenariuszyService(IBazaUstawien bazaUstawien, IBazaDokumentowMagazynowych bazaWydania, int idUzytkownika)
        {
            _bazaWydania = bazaWydania ?? throw new ArgumentNullException(nameof(bazaWydania));
            _idUzytkownika = idUzytkownika;
            _definicjeGrup = bazaUstawien.PobierzUstawienieAktualnegoProfilu<GrupyWarunkowWydaniaUstawienia>(RodzajUstawienia.DefinicjeGrupWydania);
            _scenariuszeGrup = bazaUstawien.PobierzUstawienieAktualnegoProfilu<GuidNaWartoscSlownikaUstawienia>(RodzajUstawienia.GrupaWarunkowNaScenariuszWydania);
        }

        /// <summary>
        /// Sets and saves the scenario of one document. Returns false, with the reason in wynik, when
        /// no group with a scenario fits the document or a condition cannot be checked; then nothing
        /// is saved. On success wynik holds the scenario's name.
        /// </summary>
        public bool WyznaczDlaDokumentu(DaneDokumentu dokument, out string wynik)
        {
            var pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(new List<long> { dokument.Id });
            return Wyznacz(dokument, pozycje, out wynik);
        }

        /// <summary>
        /// Sets the scenario of each document as WyznaczDlaDokumentu does; a document that fits no
        /// group keeps its scenario and does not stop the others.
        /// </summary>
        public void WyznaczDlaWielu(List<DaneDokumentu> dokumenty)
        {
            if (dokumenty == null || !dokumenty.Any())
                return;
            var pozycje = _bazaWydania.PobierzPozycjeDokumentowMagazynowych(dokumenty.Select(x => x.Id).ToList());
            foreach (var dokument in dokumenty)
            {
                Wyznacz(dokument, pozycje.Where(x => x.IdDokumentu == dokument.Id).ToList(), out _);
            }
        }

        private bool Wyznacz(DaneDokumentu dokument, List<PozycjaDokumentuMagazynowego> pozycje, out string wynik)
        {
            List<GrupaAtrybutowWarunkowychMagazyn> spelnione;
            try
            {
                spelnione = _atrybutyWarunkowe.FiltrujSpelnione(_definicjeGrup.Grupy, new ZrodloAtrybutuMagazyn(dokument, pozycje));
            }
            catch (Exception ex)
            {
                wynik = ex.Message;
                return false;
            }
            if (!spelnione.Any())
            {
                wynik = "Dokument nie należy do żadnej ze zdefiniowanych grup.";
                return false;
            }

            var scenariusz = spelnione
                .Select(grupa => _scenariuszeGrup.Mapowania.FirstOrDefault(x => x.Guid == grupa.GuidGrupy)?.Wartosc)
                .FirstOrDefault(x => x != null);
            if (scenariusz == null)
            {
                wynik = "Żadna z grup dokumentu nie ma przypisanego scenariusza.";
                return false;
            }

            _bazaWydania.AktualizujScenariuszWydania(new List<long> { dokument.Id }, scenariusz.ID, _idUzytkownika);
            wynik = scenariusz.Nazwa;
            return true;
        }
    }
}
