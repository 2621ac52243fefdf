/*
 * Turns an order document into one or two realizing documents by choosing a target type, a
 * category and an issuing user, then delegating every write and print to the
 * IRealizacjaZamowieniaSubiektGt passed in. When RealizujDomyslnie is not given a type, it asks
 * WyznaczTypDokumentuRealizujacego for one. The full overload computes the category, picks the
 * issuer and hands all settings to RealizujWSubiekcie, which switches on the type. The only state
 * kept is the login given to the constructor.
 */
using System.Collections.Generic;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class RealizacjaZamowieniaSubiektGt
    {
        /// <summary>
        /// Set once at construction. It is used as the issuer only when the settings ask for it and
        /// it is not null, empty or whitespace.
        /// </summary>
        private readonly string _loginZalogowanegoUzytkownika;

        public RealizacjaZamowieniaSubiektGt(string loginZalogowanegoUzytkownika)
        {
            _loginZalogowanegoUzytkownika = loginZalogowanegoUzytkownika;
        }

        /// <summary>
        /// Creates a new WyznaczanieTypuDokumentuRealizujacegoSubietkGt on each call and returns
        /// its result unchanged.
        /// </summary>
        public TypDokumentuRealizujacegoSubiektGt WyznaczTypDokumentuRealizujacego(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia)
        {
            var wyznaczanie = new WyznaczanieTypuDokumentuRealizujacegoSubietkGt();

            return wyznaczanie.Wyznacz(dokument, ustawienia);
        }

        /// <summary>
        /// This overload always derives the type from the document and settings, then passes
        /// everything to the full overload.
        /// </summary>
        public void RealizujDomyslnie(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia, IRealizacjaZamowieniaSubiektGt sfera)
        {
            var typDokumentu = WyznaczTypDokumentuRealizujacego(dokument, ustawienia);

            RealizujDomyslnie(dokument, ustawienia, sfera, typDokumentu);
        }

        public void RealizujDomyslnie(DokumentSubiektGT dokument, UstawieniaRealizacjiZamowieniaSubiektGt ustawienia, IRealizacjaZamowieniaSubiektGt sfera, TypDokumentuRealizujacegoSubiektGt typDocelowy)
        {
            var wyznaczanieKategorii = new WyznaczanieKategoriiDokumentuRealizujacegoSubiektGt();
            var kategoria = wyznaczanieKategorii.Wyznacz(dokument, ustawienia);

            // The issuer is chosen in this order: the stored login if the setting asks for it and
            // the login is non-blank; otherwise the order's Wystawil if copying is enabled;
            // otherwise an empty string. For example, with the setting on and a login of "   ",
            // the choice falls through to the copy setting.
            string uzytkownikWystawiajacy = string.Empty;

            if (ustawienia.ZalogowanyUzytkownikJakoWystawiajacyDokument && !string.IsNullOrWhiteSpace(_loginZalogowanegoUzytkownika))
            {
                uzytkownikWystawiajacy = _loginZalogowanegoUzytkownika;
            }
            else if (ustawienia.PrzepiszWystawiajacegoZZamowienia)
            {
                uzytkownikWystawiajacy = dokument.Wystawil;
            }

            RealizujWSubiekcie(
                typDocelowy,
                dokument,
                sfera,
                kategoria,
                ustawienia.DrukujDokumentKoncowy,
                uzytkownikWystawiajacy,
                ustawienia.SprobujZmontowacKomplety,
                ustawienia.PrzepisujPolaWlasne, 
                ustawienia.PrzepisujPolaWlasnePola);
        }

        public void RealizujWSubiekcie(
            TypDokumentuRealizujacegoSubiektGt typ,
            DokumentSubiektGT dokument,
            IRealizacjaZamowieniaSubiektGt sfera,
            KategoriaSubiektGt wyznaczonaKategoria,
            bool drukujDokumentKoncowy,
            string uzytkownikWystawiajacy,
            bool sprobujZmontowacKomplety,
            bool przepiszPolaWlasne,
            List<PoleNaPolaSubiektGt> polaDoPrzepisania)
        {
            // Type values not listed here fall out of the switch with no action and no error.
            switch (typ)
            {
                // default(...) is the enum's zero value. An unset type is handled like WZ, but
                // WystawDokumentNaPodstawie receives typ itself, not WZ.
                case default(TypDokumentuRealizujacegoSubiektGt):
                case TypDokumentuRealizujacegoSubiektGt.WZ:

                    var wz = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu, typ, wyznaczonaKategoria, uzytkownikWystawiajacy, sprobujZmontowacKomplety, przepiszPolaWlasne, polaDoPrzepisania);
                    if (drukujDokumentKoncowy)
                    {
                        // Printing runs after the document exists and uses the new document's Id
                        // and IdMagazynu, not the order's. The third argument is false in every
                        // print call here.
                        sfera.UruchomWydrukDokumentuWNowejInstancji(wz.Id, wz.IdMagazynu, false);
                    }
                    break;

                case TypDokumentuRealizujacegoSubiektGt.FSd:

                    var fsd = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu, typ, wyznaczonaKategoria, uzytkownikWystawiajacy, sprobujZmontowacKomplety, przepiszPolaWlasne, polaDoPrzepisania);
                    if (drukujDokumentKoncowy)
                    {
                        sfera.UruchomWydrukDokumentuWNowejInstancji(fsd.Id, fsd.IdMagazynu, false);
                    }
                    break;

                case TypDokumentuRealizujacegoSubiektGt.PAi:

                    var pai = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu, typ, wyznaczonaKategoria, uzytkownikWystawiajacy, sprobujZmontowacKomplety, przepiszPolaWlasne, polaDoPrzepisania);
                    if (drukujDokumentKoncowy)
                    {
                        sfera.UruchomWydrukDokumentuWNowejInstancji(pai.Id, pai.IdMagazynu, false);
                    }
                    break;

                case TypDokumentuRealizujacegoSubiektGt.BezDokumentu:

                    // No document is issued on this path, so nothing is printed even when
                    // drukujDokumentKoncowy is set.
                    sfera.RealizujBezDokumentu(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu);
                    break;

                case TypDokumentuRealizujacegoSubiektGt.PAiFSd:

                    // Issues two documents in sequence: a PAi from the order, then an FSd based on
                    // that PAi using its Numer. The FSd call needs paiFsd, so the two calls cannot
                    // be swapped. If the second call throws, the PAi has already been issued.
                    var paiFsd = sfera.WystawDokumentNaPodstawie(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu, TypDokumentuRealizujacegoSubiektGt.PAi, wyznaczonaKategoria, uzytkownikWystawiajacy, sprobujZmontowacKomplety, przepiszPolaWlasne, polaDoPrzepisania);
                    var fsdFromPaiFsd = sfera.WystawDokumentNaPodstawie(paiFsd.Id, paiFsd.Numer, paiFsd.IdMagazynu, TypDokumentuRealizujacegoSubiektGt.FSd, wyznaczonaKategoria, uzytkownikWystawiajacy, sprobujZmontowacKomplety, przepiszPolaWlasne, polaDoPrzepisania);
                    if (drukujDokumentKoncowy)
                    {
                        // Both documents are printed, PAi first, each in its own call.
                        sfera.UruchomWydrukDokumentuWNowejInstancji(paiFsd.Id, paiFsd.IdMagazynu, false);
                        sfera.UruchomWydrukDokumentuWNowejInstancji(fsdFromPaiFsd.Id, fsdFromPaiFsd.IdMagazynu, false);
                    }

                    break;
            }
        }
    }
}
