/*
 * Creates e-mail notifications from configured templates, stores them in the notification history
 * and can send them at once. Callers adding list notifications go through the DodajNoweDlaListu
 * overloads to DodajNowe, which picks matching configurations and calls DodajNoweDlaKonfiguracji
 * for each. DodajNoweDlaDokumentu checks one chosen configuration and returns the stored id.
 * DodajNoweDlaKonfiguracji fills the subject, body and addresses through Zamien, saves the result
 * and may call Wyslij. Wyslij reloads the stored message and its attachments, writes files into
 * the temporary folder, sends over SMTP and records success or failure in the history.
 */
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class PowiadomieniaService : IPowiadomieniaService
    {
        IBazaUstawien _bazaUstawien;
        IHistoriaPowiadomien _historia;
        IHistoriaSlownikKrajow _slownikKrajow;
        IPobieraListyHistoryczneDoPowiadomien _historiaListow;
        IPobieraniePlikowZBiblioteki _pobieraniePlikowZBiblioteki;
        IZapisywaniePliku _zapisPlikowZBiblioteki;
        /// <summary>
        /// Folder where attachments are written to disk before sending. Both the stored attachments
        /// and the library files end up here, and their paths are passed to the mail sender.
        /// </summary>
        String _katalogTymczasowyDoZalacznikow;

        public PowiadomieniaService(IBazaUstawien bazaUstawien, IHistoriaPowiadomien historia, IHistoriaSlownikKrajow slownikKrajow, IPobieraListyHistoryczneDoPowiadomien historiaListow, IZapisywaniePliku zapisPlikowZBiblioteki,
            IPobieraniePlikowZBiblioteki pobieraniePlikowZBiblioteki, String katalogTymczasowyDoZalacznikow)
        {
            _bazaUstawien = bazaUstawien;
            _historia = historia;
            _slownikKrajow = slownikKrajow;
            _historiaListow = historiaListow;
            _zapisPlikowZBiblioteki = zapisPlikowZBiblioteki;
            _pobieraniePlikowZBiblioteki = pobieraniePlikowZBiblioteki;
            _katalogTymczasowyDoZalacznikow = katalogTymczasowyDoZalacznikow;
        }

        /// <summary>
        /// The overloads fill in the missing arguments with null and go on to DodajNowe with
        /// RodzajObiektu.List. A null guid list and null attachments are passed down unchanged.
        /// </summary>
        public void DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, Int32 idUzytkownika)
        {
            DodajNoweDlaListu(akcja, kontekst, null, idUzytkownika);
        }

        public void DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, List<String> guidKonfiguracji, Int32 idUzytkownika)
        {
            DodajNoweDlaListu(akcja, kontekst, guidKonfiguracji, idUzytkownika, null);
        }

        public void DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, List<String> guidKonfiguracji, Int32 idUzytkownika, List<PlikZZawartoscia> zalaczniki)
        {
            DodajNowe(RodzajObiektu.List, akcja, kontekst, guidKonfiguracji, idUzytkownika, zalaczniki);
        }

        /// <summary>
        /// Looks up the template by Guid in the current profile's notification settings. It throws
        /// InvalidOperationException when the template is missing, is not meant for
        /// DokumentZrodlowy, or belongs to another action. It returns the id that the history gives
        /// to the new notification.
        /// </summary>
        public Int32 DodajNoweDlaDokumentu(AkcjaWywolaniaPowiadomienia akcja, DaneZrodla dokument, IDaneDoPowiadomien kontekst,
            InformacjaOKonfiguracji szablonPowiadomienia, List<PlikZZawartoscia> zalaczniki, Int32 idUzytkownika)
        {
            var konfiguracja = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KonfiguracjaPowiadomien>(RodzajUstawienia.Powiadomienia)
                .Ustawienia
                .FirstOrDefault(x => x.Guid == szablonPowiadomienia.Guid);
            if (konfiguracja == null)
            {
                throw new InvalidOperationException("Nie znaleziono konfiguracji " + szablonPowiadomienia.Nazwa + " (" + szablonPowiadomienia.Guid + ")");
            }
            if (konfiguracja.ObiektZrodlowy != RodzajObiektu.DokumentZrodlowy)
            {
                throw new InvalidOperationException("Konfiguracja " + konfiguracja.Nazwa + " (" + konfiguracja.Guid + ") nie może być zastosowana dla obiektu dokumentu");
            }
            if (konfiguracja.Akcja != akcja)
            {
                throw new InvalidOperationException(String.Format("Konfiguracja {0} ({1}) nie może być zastosowana dla akcji {2}",
                    konfiguracja.Nazwa, konfiguracja.Guid, akcja));
            }
            // The dokument argument becomes the reference that DodajNoweDlaKonfiguracji requires
            // for DokumentZrodlowy notifications.
            return DodajNoweDlaKonfiguracji(RodzajObiektu.DokumentZrodlowy, akcja, kontekst, konfiguracja, idUzytkownika, zalaczniki, dokument);
        }

        public void DodajNowe(RodzajObiektu rodzajObiektu, AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, List<String> guidKonfiguracji, Int32 idUzytkownika, List<PlikZZawartoscia> zalaczniki)
        {
            // kontekst is used without a null check. Only the result of GetDaneZrodla may be null,
            // and in that case the log shows "brak numeru".
            Loger.Instance.ZalogujInformacje(String.Format("Rozpoczęto dodawanie powiadomienia {0}, kontekst: {1}", akcja,
                kontekst.GetDaneZrodla(akcja)?.Numer ?? "brak numeru"));

            // The configurations come from the stored settings entry with Profil 0 and
            // IdUzytkownika 0, not from the current profile as in DodajNoweDlaDokumentu.
            var ustawienieSkladowane = _bazaUstawien.PobierzUstawienia(RodzajUstawienia.Powiadomienia).FirstOrDefault(x => x.Profil == 0 && x.IdUzytkownika == 0);
            var listaNazwDoPola = new List<PoleWlasnePowiadomienia>(_bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPolWlasnychPowiadomienia>(RodzajUstawienia.PolaWlasnePosiadomienia).PolaDoListu);
            var ustawienia = new KonfiguracjaPowiadomien();
            // Konwertuj is called on a fresh instance to turn the stored entry into a
            // KonfiguracjaPowiadomien.
            var ustawieniaUzytkownika = (KonfiguracjaPowiadomien)ustawienia.Konwertuj(ustawienieSkladowane);
            var daneZrodla = kontekst.GetDaneZrodla(akcja);

            // Selection uses the object kind, the action, and the source's origin, export method,
            // cash-on-delivery amount, status id and recipient country code. The optional guid
            // list and the country dictionary also feed the selection.
            var wybor = new WyborKonfiguracjiPowiadomienia(ustawieniaUzytkownika.Ustawienia, _slownikKrajow);
            var pasujaceKonfiguracje = wybor.WybierzKonfiguracje(rodzajObiektu, akcja,
                daneZrodla.Pochodzenie, daneZrodla.MetodaEksportu, daneZrodla.KwotaPobrania, daneZrodla.IdStatusu, guidKonfiguracji,
                daneZrodla.KodKrajuOdbiorcy);
            // With no match, nothing is written to the history and the method returns after
            // logging.
            if (!pasujaceKonfiguracje.Any())
            {
                Loger.Instance.ZalogujInformacje("Zakończono dodawanie powiadomienia, brak pasujących konfiguracji");
                return;
            }
            // Each matching configuration yields its own notification. An exception from one
            // configuration stops the loop, so the later ones are not added.
            foreach (var c in pasujaceKonfiguracje)
            {
                DodajNoweDlaKonfiguracji(rodzajObiektu, akcja, kontekst, c, idUzytkownika, zalaczniki);
            }

            Loger.Instance.ZalogujInformacje(String.Format("Zakończono dodawanie powiadomienia, pasujących konfiguracji: {0}", pasujaceKonfiguracje.Count));
        }

        /// <summary>
        /// Builds, stores and optionally sends one notification for one configuration, then returns
        /// the history id. The reference document is required only for DokumentZrodlowy.
        /// </summary>
        private Int32 DodajNoweDlaKonfiguracji(RodzajObiektu rodzajObiektu, AkcjaWywolaniaPowiadomienia akcja,
            IDaneDoPowiadomien kontekst, KonfiguracjaPowiadomienia konfiguracja, Int32 idUzytkownika, List<PlikZZawartoscia> zalaczniki,
            DaneZrodla referencjaDokumentuZrodlowego = null)
        {
            if (rodzajObiektu == RodzajObiektu.DokumentZrodlowy && referencjaDokumentuZrodlowego == null)
            {
                throw new ArgumentException(String.Format("Dla powiadomień typu {0} wymagane jest podanie danych referencyjnych dokumentu źródłowego", rodzajObiektu));
            }
            Loger.Instance.ZalogujInformacje(String.Format("Rozpoczęto dodawanie powiadomienia {0}, kontekst: {1}, konfiguracja: {2}", akcja,
                kontekst.GetDaneZrodla(akcja)?.Numer ?? "brak numeru", konfiguracja.Guid));

            // The object kind and the action must both match the configuration, otherwise
            // ArgumentException is thrown before anything is stored.
            if (konfiguracja.ObiektZrodlowy != rodzajObiektu)
            {
                throw new ArgumentException(String.Format("Rodzaj obiektu źródłowego ({0}) nie jest zgodny z konfiguracją ({1}) o guid: {2}",
                    rodzajObiektu, konfiguracja.ObiektZrodlowy, konfiguracja.Guid));
            }

            if (konfiguracja.Akcja != akcja)
            {
                throw new ArgumentException(String.Format("Akcja wywołania powiadomienia ({0}) nie jest zgodna z konfiguracją ({1}) o guid: {2}",
                    akcja, konfiguracja.Akcja, konfiguracja.Guid));
            }

            var daneZrodla = kontekst.GetDaneZrodla(akcja);
            // The custom-field definitions of the current profile are copied into a list. That
            // list is used for all five substitutions below.
            var listaNazwDoPola = new List<PoleWlasnePowiadomienia>(_bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPolWlasnychPowiadomienia>(RodzajUstawienia.PolaWlasnePosiadomienia).PolaDoListu);

            // The subject and body are decoded from the template, and then their custom fields and
            // placeholders are replaced. The sender name is passed as an empty string, so any
            // placeholder that uses it gets that empty value.
            var tematWiadomosc = PowiadomieniaService.Zamien(konfiguracja.Szablon.GetRozkodowanyTemat(), kontekst, "", listaNazwDoPola, akcja);
            var trescWiadomosc = PowiadomieniaService.Zamien(konfiguracja.Szablon.GetRozkodowanaTresc(), kontekst, "", listaNazwDoPola, akcja);

            var trescHtml = konfiguracja.Szablon.CzyTrescHtml;
            // The To, Cc and Bcc addresses also pass through substitution, so they may be built
            // from document data.
            var odbiorca = PowiadomieniaService.Zamien(konfiguracja.Szablon.Do, kontekst, "", listaNazwDoPola, akcja);
            var dw = PowiadomieniaService.Zamien(konfiguracja.Szablon.Dw, kontekst, "", listaNazwDoPola, akcja);
            var udw = PowiadomieniaService.Zamien(konfiguracja.Szablon.Udw, kontekst, "", listaNazwDoPola, akcja);

            // The base record is always of type Email, so Wyslij later takes its e-mail branch for
            // it.
            var powiadomienie = new Powiadomienie()
            {
                Audyt = new DaneAudytowe(idUzytkownika),
                Odbiorca = odbiorca,
                AkcjaWywolujaca = akcja,
                IdObiektuZrodlowego = daneZrodla.IdObiektu,
                RodzajObiektuZrodlowego = daneZrodla.Rodzaj,
                NumerObiektuZrodlowego = daneZrodla.Numer,
                Typ = RodzajPowiadomienia.Email,
                GuidUstawien = konfiguracja.Guid
            };

            var powiadomienieEmail = new PowiadomienieEmail(powiadomienie)
            {
                Do = odbiorca,
                Dw = dw,
                Udw = udw,
                Temat = tematWiadomosc,
                Tresc = trescWiadomosc,
                CzyWiadomoscHtml = trescHtml
            };

            // Stores the message together with its attachments and the optional document
            // reference. The returned id is written back onto the e-mail data.
            var idPowiadomienia = _historia.DodajPowiadomienie(powiadomienieEmail, zalaczniki, referencjaDokumentuZrodlowego);
            powiadomienieEmail.DanePowiadomienia.ID = idPowiadomienia;

            // Sending happens only when the configuration asks for it and the history returned a
            // positive id. The boolean result is ignored here because the send status is kept in
            // the history.
            if (konfiguracja.WysylajPoDodaniu && idPowiadomienia > 0)
            {
                Wyslij(powiadomienie, konfiguracja, idUzytkownika);
            }

            Loger.Instance.ZalogujInformacje($"Zakończono dodawanie powiadomienia,. Obiekt {daneZrodla.Numer}, konfiguracja {konfiguracja.Guid}" +
                $", dodane powiadomienie: {idPowiadomienia} ");

            return idPowiadomienia;
        }

        /// <summary>
        /// The message and its attachments are read again from the history by ID, so what gets sent
        /// is the stored content. Non-e-mail types, or a missing or blank body, return false
        /// without any history update.
        /// </summary>
        public Boolean Wyslij(Powiadomienie powiadomienie, KonfiguracjaPowiadomienia ustawienia, int idUzytkownika)
        {
            if (powiadomienie.Typ == RodzajPowiadomienia.Email)
            {
                var wiadomoscEmail = _historia.PobierzPowiadomienieEmail(powiadomienie.ID);
                var zalaczniki = _historia.PobierzZalaczniki(powiadomienie.ID);
                if (String.IsNullOrWhiteSpace(wiadomoscEmail?.Tresc))
                {
                    return false;
                }
                return WyslijPowiadomienieEmail(wiadomoscEmail, ustawienia, idUzytkownika, zalaczniki);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the SMTP send succeeded. Every other path marks the notification
        /// as not sent, with the current time and the given user. Null settings, a failed send and
        /// an exception are all handled, and none of them is rethrown.
        /// </summary>
        private Boolean WyslijPowiadomienieEmail(PowiadomienieEmail powiadomienie, KonfiguracjaPowiadomienia ustawienia, Int32 idUzytkownika, List<PlikZZawartoscia> zalaczniki)
        {
            Loger.Instance.ZalogujInformacje($"Uruchomiono wysłanie powiadoeminia ({powiadomienie.DanePowiadomienia?.ID ?? 0}) do: {powiadomienie.Do} - {powiadomienie.Temat}");
            var wynik = false;
            if (ustawienia != null)
            {
                var error = String.Empty;
                try
                {
                    var zalacznikiTmp = new List<String>();
                    if (zalaczniki != null && zalaczniki.Any())
                    {
                        // The attachments passed in are saved into the temporary folder, and their
                        // file paths are collected for the mail.
                        var zapisane = _zapisPlikowZBiblioteki.ZapiszPliki(zalaczniki, _katalogTymczasowyDoZalacznikow);
                        zalacznikiTmp.AddRange(zapisane);
                    }
                    // Library attachment ids come from the configuration, and a null or empty list
                    // skips this step. The files are fetched first and then saved under their
                    // original names.
                    if (ustawienia.IdZalacznikowZBiblioteki?.Any() ?? false)
                    {
                        var plikiBiblioteki = _pobieraniePlikowZBiblioteki.PobierzPlikiDokumentow(ustawienia.IdZalacznikowZBiblioteki);
                        var plikiDokumentow = _pobieraniePlikowZBiblioteki.ZapiszPlikiWNazwieOryginalnej(plikiBiblioteki, _katalogTymczasowyDoZalacznikow);
                        zalacznikiTmp.AddRange(plikiDokumentow);
                    }

                    // The error text set by the sender is what gets stored when the send fails.
                    wynik = WyslijWiadomosc(ustawienia.EmailNadawcy, powiadomienie, ustawienia.DaneSerweraEmail, zalacznikiTmp, out error);
                    if (wynik)
                    {
                        _historia.OznaczJakoWyslane(powiadomienie.DanePowiadomienia.ID, DateTime.Now, idUzytkownika);
                    }
                    else
                    {
                        //zapisanie informacji o nieudanym wysłaniu
                        _historia.OznaczJakoNieWyslane(powiadomienie.DanePowiadomienia.ID, error, DateTime.Now, idUzytkownika);
                    }
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    // For an outer message "A" with an inner message "B", the stored error becomes
                    // "A; B". Deeper inner exceptions are not included.
                    error = ex.Message;
                    if (ex.InnerException != null)
                    {
                        error += "; " + ex.InnerException.Message;
                    }
                    _historia.OznaczJakoNieWyslane(powiadomienie.DanePowiadomienia.ID, error, DateTime.Now, idUzytkownika);
                }
            }
            else
            {
                _historia.OznaczJakoNieWyslane(powiadomienie.DanePowiadomienia.ID, $"Brak ustawień o GUID: {powiadomienie.DanePowiadomienia.GuidUstawien}", DateTime.Now, idUzytkownika);
            }
            Loger.Instance.ZalogujInformacje($"Zakończono wysyłanie powiadomienia z wynikiem: {wynik}");
            return wynik;
        }

        /// <summary>
        /// Custom fields are replaced first. The resulting text then goes through the standard
        /// placeholder replacement with the same document and sender name.
        /// </summary>
        public static String Zamien(String szablon, IDaneDoPowiadomien dokument, String nazwaNadawcy, List<PoleWlasnePowiadomienia> polaWlasne, AkcjaWywolaniaPowiadomienia akcja)
        {
            var tmp = PoleWlasneDoPowiadomienKonwerter.Zamien(szablon, dokument, nazwaNadawcy, polaWlasne, akcja);
            return Zastepniki.ZamienZastepniki(tmp, dokument, nazwaNadawcy);
        }

        /// <summary>
        /// The server data is unpacked from SerwerEmail into the EmailService call. On success, the
        /// in-memory record is marked as sent by the user that AdminPrefs reports as logged in, not
        /// by the caller's idUzytkownika. The history entry is updated separately by
        /// WyslijPowiadomienieEmail.
        /// </summary>
        public static Boolean WyslijWiadomosc(String emailNadawcy, PowiadomienieEmail powiadomienie, SerwerEmail serwer,
            List<String> zalaczniki, out string error)
        {
            var wynik = Model.COMON.EmailService.Wyslij(emailNadawcy, powiadomienie.Do, emailNadawcy, powiadomienie.Dw, powiadomienie.Udw, powiadomienie.Temat, powiadomienie.Tresc,
                serwer.SerwerSmtp, serwer.Uzytkownik, serwer.Haslo, serwer.Port, serwer.CzySSL, serwer.CzySslBezTls, serwer.Timeout,
                zalaczniki, powiadomienie.CzyWiadomoscHtml, out error);

            if (wynik)
            {
                powiadomienie.DanePowiadomienia.UstawJakoWyslane(AdminPrefs.Instance.GetIdZalogowanego());
            }

            return wynik;
        }

        /// <summary>
        /// Each history record returned for the given list ids serves as the notification context
        /// for the PrzygotowanieManifestu action. Ids that return no record add nothing.
        /// </summary>
        public void DodajNowePrzygotowanieManifestu(List<int> idListow, Int32 idUzytkownika)
        {
            var listyWWyszukiwarce = _historiaListow.GetRekordyHistoryczne(idListow);
            foreach (RekordHistorii lista in listyWWyszukiwarce)
            {
                DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu, lista, idUzytkownika);
            }
        }
    }

    /// <summary>
    /// Holds the custom fields used in list notifications and is marked Serializable for storage.
    /// The constructor starts with an empty list, so PolaDoListu is not null unless it is set to
    /// null later. DodajNowe copies these items into a List&lt;PoleWlasnePowiadomienia&gt;, so the
    /// element type must stay assignable to PoleWlasnePowiadomienia.
    /// </summary>
    [Serializable]
    public class UstawieniaPolWlasnychPowiadomienia
    {
        public UstawieniaPolWlasnychPowiadomienia()
        {
            this.PolaDoListu = new List<PoleWlasnePowiadomieniaDoListu>();
        }
        public List<PoleWlasnePowiadomieniaDoListu> PolaDoListu { get; set; }
    }
}
