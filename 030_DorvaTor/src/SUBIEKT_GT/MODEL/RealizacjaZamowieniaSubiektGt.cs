/*
 * Turns an order into one or more follow-up documents through an injected
 * IRealizacjaZamowieniaSubiektGt and returns what was saved. Realizuj takes the target type from
 * its argument or, when none is given, from the settings via a helper. RealizujNaDokument then
 * fixes the category and the issuing person and hands every relevant setting to
 * RealizujWSubiekcie. That method branches on the target type: single-document types issue one
 * document, PAiFSd issues a PAi and then an FSd built from it, and BezDokumentu saves no document.
 * The settings and sfera are fixed at construction and shared by all calls.
 */
using System;
using System.Collections.Generic;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class RealizacjaZamowieniaSubiektGt
    {
        private readonly string _loginZalogowanegoUzytkownika;
        private readonly IRealizacjaZamowieniaSubiektGt _sfera;
        private readonly UstawieniaRealizacjiZamowieniaSubiektGt _ustawienia;

        /// <summary>
        /// Only sfera and ustawienia are null-checked; a null or blank login is accepted and simply
        /// makes UstalOsobeWystawiajaca skip the logged-in-user rule.
        /// </summary>
        public RealizacjaZamowieniaSubiektGt(string loginZalogowanegoUzytkownika,IRealizacjaZamowieniaSubiektGt sfera, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            _loginZalogowanegoUzytkownika = loginZalogowanegoUzytkownika; 
            _sfera = sfera ?? throw new ArgumentNullException("sfera");
            _ustawienia = ustawienia ?? throw new ArgumentNullException("ustawienia");
        }

        public List<ZapisanyDokumentSubiektGt> Realizuj(DokumentSubiektGT dokument, object typDocelowy)
        {
            // A null target, or one whose ToString() is empty, falls back to the type derived from
            // the settings.
            if (typDocelowy == null || typDocelowy.ToString() == string.Empty)
            {
                return RealizujDomyslnie(dokument);
            }
            ENUMS.TypDokumentuRealizujacegoSubiektGt typ;
            // Parsing is by name and case-sensitive, so "fs" fails and throws below while "FS"
            // succeeds. A numeric string such as "99" also parses even if no member has that
            // value, and then reaches the default branch of RealizujWSubiekcie and throws there.
            if (Enum.TryParse(typDocelowy.ToString(), out typ))
            {
                return RealizujNaDokument(dokument, typ);
            }
            throw new Exception($"Nie udało się rozpoznać wartości '{typDocelowy}' jako typ dokumentu realizującego.");
        }

        public List<ZapisanyDokumentSubiektGt> RealizujDomyslnie(DokumentSubiektGT dokument)
        {
            // Ustalamy wartości zależne od dokumentu
            ENUMS.TypDokumentuRealizujacegoSubiektGt typ = WyznaczTypDokumentuRealizujacego(dokument, _ustawienia);
            return RealizujNaDokument(dokument, typ);
        }

        /// <summary>
        /// Static, so the type can be determined without an instance; a new helper is built per
        /// call, so no state carries over between calls.
        /// </summary>
        public static ENUMS.TypDokumentuRealizujacegoSubiektGt WyznaczTypDokumentuRealizujacego(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            WyznaczanieTypuDokumentuRealizujacegoSubietkGt wyznaczanie = new WyznaczanieTypuDokumentuRealizujacegoSubietkGt();
            return wyznaczanie.Wyznacz(dokument, ustawienia);
        }

        /// <summary>
        /// Category and issuer are resolved per call from the current document; all other behaviour
        /// comes straight from the settings given to the constructor.
        /// </summary>
        public List<ZapisanyDokumentSubiektGt> RealizujNaDokument(DokumentSubiektGT dokument, ENUMS.TypDokumentuRealizujacegoSubiektGt typDocelowy)
        {
            // Ustalamy wartości zależne od dokumentu
            KategoriaSubiektGt kategoria = WyznaczKategorieDokumentu(dokument, _ustawienia);
            string osobaWystawiajaca = UstalOsobeWystawiajaca(_ustawienia, dokument);

            return RealizujWSubiekcie(typDocelowy, dokument, _sfera, kategoria,
                _ustawienia.DrukujDokumentKoncowy, osobaWystawiajaca, _ustawienia.SprobujZmontowacKomplety,
                _ustawienia.CzyCenaPwJakoWartoscRw, _ustawienia.PrzepisujPolaWlasne, _ustawienia.PrzepisujPolaWlasnePola,
                _ustawienia.CzyWyswietlacDokumentPrzyBledzie, _ustawienia.CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd,
                _ustawienia.WymusPrzepisaniePlatnosci);
        }

        private KategoriaSubiektGt WyznaczKategorieDokumentu(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            WyznaczanieKategoriiDokumentuRealizujacegoSubiektGt wyznaczanie = new WyznaczanieKategoriiDokumentuRealizujacegoSubiektGt();
            return wyznaczanie.Wyznacz(dokument, ustawienia);
        }

        /// <summary>
        /// Precedence: the logged-in login wins when that setting is on and the login is not blank;
        /// otherwise the order's issuer is used when copying is enabled; otherwise the result is an
        /// empty string. Example: setting on, login "   ", copying enabled gives dokument.Wystawil.
        /// </summary>
        private string UstalOsobeWystawiajaca(UstawieniaRealizacjiZamowieniaSubiektGt ustawienia, DokumentSubiektGT dokument)
        {
            string osobaWystawiajaca = string.Empty;
            if (ustawienia.ZalogowanyUzytkownikJakoWystawiajacyDokument && !string.IsNullOrWhiteSpace(_loginZalogowanegoUzytkownika))
            {
                osobaWystawiajaca = _loginZalogowanegoUzytkownika;
            }
            else if (ustawienia.PrzepiszWystawiajacegoZZamowienia)
            {
                osobaWystawiajaca = dokument.Wystawil;
            }
            return osobaWystawiajaca;
        }

        private List<ZapisanyDokumentSubiektGt> RealizujWSubiekcie(ENUMS.TypDokumentuRealizujacegoSubiektGt typ,
            DokumentSubiektGT dokument, IRealizacjaZamowieniaSubiektGt sfera,
            KategoriaSubiektGt wyznaczonaKategoria, bool drukujDokumentKoncowy, string uzytkownikWystawiajacy,
            bool sprobujZmontowacKomplety, bool czyCenaPwJakoWartoscRw, bool przepiszPolaWlasne, List<PoleNaPolaSubiektGt> polaDoPrzepisania, 
            bool czyWyswietlacDokumentPrzyBledzie, int czasWstrzymaniaPoWydrukuPa, bool wymusPrzepisaniePlatnosci)
        {
            // Holds the saved documents in creation order; it stays empty for BezDokumentu.
            List<ZapisanyDokumentSubiektGt> zapisaneDokumenty = new List<ZapisanyDokumentSubiektGt>();
            switch (typ)
            {
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.FS:
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.FSd:
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.PAi:
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.WZ:
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.FSZalKonc:
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.PA:
                    ZapisanyDokumentSubiektGt zapisanyDokument = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny,
                        dokument.IdMagazynu, typ, wyznaczonaKategoria, uzytkownikWystawiajacy, 
                        sprobujZmontowacKomplety, czyCenaPwJakoWartoscRw, przepiszPolaWlasne, polaDoPrzepisania, 
                        czyWyswietlacDokumentPrzyBledzie, wymusPrzepisaniePlatnosci);
                    zapisaneDokumenty.Add(zapisanyDokument);
                    if (drukujDokumentKoncowy)
                    {
                        // Printing comes after saving because it needs the saved document's Id and
                        // warehouse.
                        sfera.UruchomWydrukDokumentuWNowejInstancji(zapisanyDokument.Id, zapisanyDokument.IdMagazynu, false); // bez podglądu
                    }
                    break;
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.BezDokumentu:
                    sfera.RealizujBezDokumentu(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu);
                    break;
                // The only branch that issues two documents, and their order matters: the FSd is
                // built from the saved PAi, not from the order.
                case ENUMS.TypDokumentuRealizujacegoSubiektGt.PAiFSd:
                    ZapisanyDokumentSubiektGt zapisanyDokumentPAi = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny,
                        dokument.IdMagazynu, ENUMS.TypDokumentuRealizujacegoSubiektGt.PAi, wyznaczonaKategoria, uzytkownikWystawiajacy,
                        sprobujZmontowacKomplety, czyCenaPwJakoWartoscRw, przepiszPolaWlasne, polaDoPrzepisania,
                        czyWyswietlacDokumentPrzyBledzie, wymusPrzepisaniePlatnosci);
                    zapisaneDokumenty.Add(zapisanyDokumentPAi);
                    if (drukujDokumentKoncowy)
                    {
                        sfera.UruchomWydrukDokumentuWNowejInstancji(zapisanyDokumentPAi.Id, zapisanyDokumentPAi.IdMagazynu, false); // bez podglądu
                        // The wait is in milliseconds and happens only when printing was started,
                        // before the FSd is issued; zero or a negative value skips it.
                        if (czasWstrzymaniaPoWydrukuPa > 0)
                        {
                            // usypiamy instancję Subiekta ze względu na to, że musi wydrukować dokument
                            System.Threading.Thread.Sleep(czasWstrzymaniaPoWydrukuPa);
                        }
                    }
                    // The source id, number and warehouse here come from the PAi just saved; none
                    // of the order's own data is passed.
                    ZapisanyDokumentSubiektGt zapisanyDokumentFSd = sfera.WystawDokumentNaPodstawie(zapisanyDokumentPAi.Id, zapisanyDokumentPAi.Numer,
                        zapisanyDokumentPAi.IdMagazynu, ENUMS.TypDokumentuRealizujacegoSubiektGt.FSd, wyznaczonaKategoria, uzytkownikWystawiajacy, 
                        sprobujZmontowacKomplety, czyCenaPwJakoWartoscRw, przepiszPolaWlasne, polaDoPrzepisania, 
                        czyWyswietlacDokumentPrzyBledzie, wymusPrzepisaniePlatnosci);
                    zapisaneDokumenty.Add(zapisanyDokumentFSd);
                    if (drukujDokumentKoncowy)
                    {
                        sfera.UruchomWydrukDokumentuWNowejInstancji(zapisanyDokumentFSd.Id, zapisanyDokumentFSd.IdMagazynu, false); // bez podglądu
                    }
                    break;
                // Any type not listed, including undefined numeric values parsed in Realizuj, ends
                // here with an exception and no list is returned.
                default:
                    throw new Exception($"Realizacja dokumentu jako {typ} nie jest obsługiwana");
            }
            return zapisaneDokumenty;
        }
    }
}
