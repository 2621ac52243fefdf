/*
 * Works out where a document is delivered and which email address goes with it. Wyznacz takes the
 * place from GetMiejsceDostawy and the address from GetEmail, then copies both into a
 * WyznaczonyAdresDostawyWfMag. GetEmail reads the settings, the feature flags in
 * AdminPrefs.Instance and the caller's contact list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KONTRAHENT;

namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    public class WyznaczenieAdresuWfMag
    {
        /// <summary>
        /// dokument, its Kontrahent and ustawienia must be non-null, because the helpers
        /// dereference them.
        /// </summary>
        public static WyznaczonyAdresDostawyWfMag Wyznacz(DokumentWfMag dokument, UstawieniaWyznaczaniaAdresuWfMag ustawienia, List<OsobaKontaktowaWfMag> osobyKontaktowe)
        {
            var miejsceDostawy = GetMiejsceDostawy(dokument);
            var reciepientEmail = GetEmail(dokument, ustawienia, osobyKontaktowe);

            return new WyznaczonyAdresDostawyWfMag(miejsceDostawy) { Email = reciepientEmail };
        }


        static MiejsceDostawyWfMag GetMiejsceDostawy(DokumentWfMag dokument)
        {
            // Priority is the document's own delivery address, then the contractor's default
            // place, then a place built from the contractor's main address. A null address makes
            // ?.Id null and the lifted comparison false, so a null address and one with Id 0 both
            // fall through.
            if(dokument.AdresDostawyDokumentu?.Id>0)
                return dokument.AdresDostawyDokumentu;

            if (dokument.Kontrahent.DomyslneMiejsceDostawy?.Id > 0)
                return dokument.Kontrahent.DomyslneMiejsceDostawy;

            // The built place keeps the default Id, leaves KodPunktuOdbioru unset and the
            // recipient name empty, and uses the contractor's name and phone.
            var a = dokument.Kontrahent.Adres;
            return new MiejsceDostawyWfMag()
            {
                KodKraju = a.KodKraju,
                NazwaKraju = a.NazwaKraju,
                KodPocztowy = a.KodPocztowy,
                Miejscowosc = a.Miejscowosc,
                UlicaNrDom = a.UlicaNrDom,
                NazwaFirmy = dokument.Kontrahent.Nazwa,
                NazwaOdbiorcy = "",
                Telefon = dokument.Kontrahent.Telefon
            };
        }

        /// <summary>
        /// The contractor's email is the fallback. Only the first option that is enabled and whose
        /// flag is on gets tried. So with the notes option on, the contact options are skipped even
        /// when the pattern finds nothing.
        /// </summary>
        static string GetEmail(DokumentWfMag dokument, UstawieniaWyznaczaniaAdresuWfMag ustawienia, List<OsobaKontaktowaWfMag> osobyKontaktowe)
        {
            // domyślnie kontrahent
            string email = dokument.Kontrahent.Email;

            // wyrażenie regularne
            if (ustawienia.CzyAdresEmailZUwag && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagEmailZUwag)
            {
                if (string.IsNullOrEmpty(ustawienia.AdresEmailZUwagRegex))
                    throw new InvalidOperationException("Brak podanego wyrażenia regularnego w ustawieniach pobierania adresu email z uwag dokumentu.");

                // Only the first match in the notes is used, and a blank match keeps the fallback.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(dokument.Uwagi, ustawienia.AdresEmailZUwagRegex);
                if (m.Success && !string.IsNullOrWhiteSpace(m.Value))
                    email = m.Value;
            }
            else if (ustawienia.CzyAdresEmailOsKontakt && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagEmailZOsobyKontaktowej)
            {
                // Takes the first contact marked as default. A missing contact, or one without an
                // email, keeps the fallback.
                OsobaKontaktowaWfMag os = osobyKontaktowe.FirstOrDefault(x => x.CzyDomyslna);
                if (os != null && !string.IsNullOrWhiteSpace(os.Email))
                    email = os.Email;
            }
            // wybór stanowisk z osoby kontaktowej
            else if (ustawienia.CzyAdresEmailOsKontaktStanowiska && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagEmailZOsobyKontaktowej)
            {
                if (ustawienia.AdresEmailOsKontaktStanowiska?.Any() != true)
                    throw new Exception("W ustawieniach pobierania adresu e-mail wybrana została opcja pobierania określonych osób kontaktowych, ale nie wprowadzono stanowisk.");

                // Example: stanowiska ["Magazyn"] with contact A (Biuro) and contact B (Magazyn,
                // with an email) gives B's email. With several matches, the first in
                // osobyKontaktowe order wins.
                List<OsobaKontaktowaWfMag> wyniki = osobyKontaktowe
                    .Where(x => ( ustawienia.AdresEmailOsKontaktStanowiska.Contains(x.Stanowisko) && !string.IsNullOrWhiteSpace(x.Email))).ToList();

                if (wyniki.Any())
                    email = wyniki.First().Email;
            }

            return email;
        }
    }

    [Serializable]
    public class WyznaczonyAdresDostawyWfMag : MiejsceDostawyWfMag
    {
        public WyznaczonyAdresDostawyWfMag() { }

        /// <summary>
        /// Copies the listed location fields from the source. Email stays null until the caller
        /// sets it.
        /// </summary>
        public WyznaczonyAdresDostawyWfMag(MiejsceDostawyWfMag miejsce)
        {
            Id = miejsce.Id;
            Telefon = miejsce.Telefon;
            NazwaFirmy = miejsce.NazwaFirmy;
            NazwaOdbiorcy = miejsce.NazwaOdbiorcy;
            KodPunktuOdbioru = miejsce.KodPunktuOdbioru;
            Miejscowosc = miejsce.Miejscowosc;
            KodKraju = miejsce.KodKraju;
            KodPocztowy = miejsce.KodPocztowy;
            NazwaKraju = miejsce.NazwaKraju;
            UlicaNrDom = miejsce.UlicaNrDom;
        }

        string email;
        public string Email
        {
            get { return email; }
            set
            {
                // Ordinal comparison means a change in letter case counts as new and notifies,
                // while setting the same value raises no PropertyChanged.
                if (string.Equals(email, value, StringComparison.Ordinal))
                    return;
                email = value;
                OnPropertyChanged(nameof(Email));
            }
        }
    }
}
