/*
 * View model for one Allegro account on a settings screen. It holds the account being edited and
 * exposes commands that authorize the app in a browser, extend the token, check the access data
 * and fetch the account's user id. Each command that talks to Allegro builds a new
 * AllegroWebApiService over the current account and the token-saving history. Tokens obtained in a
 * browser go through SprawdzCzyZapisacToken, which checks them on a serialized copy of the account
 * before writing to the displayed one. Saving happens in PrzedZapisem through the
 * account-management history.
 */
using DorvaTor.External.Allegro;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.WALIDACJE;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ALLEGRO.AUTORYZACJA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    public class KontoAllegroViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Used only in PrzedZapisem to store the account under _idUzytkownika.
        /// </summary>
        private IHIstoriaAllegroZarzadzanieKontami _historia;
        private int _idUzytkownika;
        /// <summary>
        /// Shows every dialog here and is also handed to the browser authorization.
        /// </summary>
        private IMessageBoxService _messageService;
        /// <summary>
        /// Passed to every AllegroWebApiService created here and again to PrzedluzToken.
        /// </summary>
        private IHisotoriaAllegroZapiszToken _historiaZapisTokenu;

        public KontoAllegroViewModel(
            KontoAllegro konto, 
            IHIstoriaAllegroZarzadzanieKontami historia,
            int idUzytkownika,
            IMessageBoxService messageService,
            IHisotoriaAllegroZapiszToken historiaZapisTokenu)
        {
            WyswietloneKonto = konto;
            _historia = historia;
            _idUzytkownika = idUzytkownika;
            _messageService = messageService;
            _historiaZapisTokenu = historiaZapisTokenu;
            // Only Token is offered, so LoginKlucz cannot be chosen from this list, although
            // ZmienTypAutoryzacjiExecute still handles it.
            DostepneTypyAutoryzacji = new ObservableCollection<TypAutoryzacjiAllegro>()
            {
                TypAutoryzacjiAllegro.Token
            };
        }

        KontoAllegro wyswietloneKonto;
        public KontoAllegro WyswietloneKonto
        {
            get { return wyswietloneKonto; }
            set
            {
                // The command getters return a new RelayCommand on each read, and their CanExecute
                // reads this account. Raising change notifications for them makes bound controls
                // fetch commands that match the new account.
                if (object.Equals(wyswietloneKonto, value)) return;
                wyswietloneKonto = value;
                OnNotifyPropertyChanged(() => ZmienTypAutoryzacji);
                OnNotifyPropertyChanged(() => AutoryzujAplikacje);
                OnNotifyPropertyChanged(() => AutoryzujAplikacjeWin10);
                OnNotifyPropertyChanged(() => PrzedluzToken);
                OnNotifyPropertyChanged(() => WeryfikujDaneDostepowe);
                OnNotifyPropertyChanged(() => PobierzIdUztkownika);
                OnNotifyPropertyChanged(() => WyswietloneKonto);
            }
        }

        ObservableCollection<TypAutoryzacjiAllegro> dostepneTypyAutoryzacji;
        public ObservableCollection<TypAutoryzacjiAllegro> DostepneTypyAutoryzacji
        {
            get { return dostepneTypyAutoryzacji; }
            set
            {
                if (object.Equals(dostepneTypyAutoryzacji, value)) return;
                dostepneTypyAutoryzacji = value;
                OnNotifyPropertyChanged(() => DostepneTypyAutoryzacji);
            }
        }

        /// <summary>
        /// Both flags start false and change only in ZmienTypAutoryzacjiExecute, which sets exactly
        /// one of them for the two known types.
        /// </summary>
        bool czyLogowanieHaslemIKluczem;
        public bool CzyLogowanieHaslemIKluczem
        {
            get { return czyLogowanieHaslemIKluczem; }
            private set
            {
                if (czyLogowanieHaslemIKluczem == value) return;
                czyLogowanieHaslemIKluczem = value;

                OnNotifyPropertyChanged(() => CzyLogowanieHaslemIKluczem);
            }
        }

        bool czyLogowanieTokenem;
        public bool CzyLogowanieTokenem
        {
            get { return czyLogowanieTokenem; }
            private set
            {
                if (czyLogowanieTokenem == value) return;
                czyLogowanieTokenem = value;

                OnNotifyPropertyChanged(() => CzyLogowanieTokenem);

            }
        }

        public ICommand ZmienTypAutoryzacji
        {
            get { return new RelayCommand(ZmienTypAutoryzacjiExecute, () => true); }
        }
        /// <summary>
        /// Syncs the two flags with the account's TypAutoryzacji. Any other type leaves both flags
        /// as they were. A null WyswietloneKonto throws here.
        /// </summary>
        public void ZmienTypAutoryzacjiExecute()
        {
            if (WyswietloneKonto.TypAutoryzacji == TypAutoryzacjiAllegro.LoginKlucz)
            {
                CzyLogowanieHaslemIKluczem = true;
                CzyLogowanieTokenem = false;
            }
            else if(WyswietloneKonto.TypAutoryzacji == TypAutoryzacjiAllegro.Token)
            {
                CzyLogowanieHaslemIKluczem = false;
                CzyLogowanieTokenem = true;
            }
        }

        public ICommand AutoryzujAplikacje
        {
            // Enabled only for Token accounts. Because CanExecute reads WyswietloneKonto, it
            // throws if the account is null.
            get { return new RelayCommand(AutoryzujAplikacjeExecute, () => WyswietloneKonto.TypAutoryzacji == TypAutoryzacjiAllegro.Token); }
        }
        public void AutoryzujAplikacjeExecute()
        {
            // The service works on the displayed account. The token check that follows uses its
            // own service built over a copy.
            var allegroService = new AllegroWebApiService(WyswietloneKonto, _historiaZapisTokenu);

            // The endpoint, client id and redirect address come from static members of the
            // service.
            var autoryzacja = new AutoryzacjaPrzezPrzegladarke(
                AllegroWebApiService.EndpointAuth,
                AllegroWebApiService.ClientId,
                AllegroWebApiService.RedirectUrl,
                _messageService);
            TokenAllegro token = allegroService.AutoryzujAplikacje(autoryzacja);
            // A blank or null token, as from a cancelled or failed authorization, leaves the
            // account untouched.
            if (!string.IsNullOrWhiteSpace(token?.Token))
            {
                SprawdzCzyZapisacToken(token);
            }
        }

        public ICommand AutoryzujAplikacjeWin10
        {
            get { return new RelayCommand(AutoryzujAplikacjeWin10Execute, () => WyswietloneKonto.TypAutoryzacji == TypAutoryzacjiAllegro.Token); }
        }
        public void AutoryzujAplikacjeWin10Execute()
        {
            var allegroService = new AllegroWebApiService(WyswietloneKonto, _historiaZapisTokenu);

            var autoryzacja = new AutoryzacjaPrzezPrzegladarke(
                AllegroWebApiService.EndpointAuth,
                AllegroWebApiService.ClientId,
                AllegroWebApiService.RedirectUrl,
                _messageService);
            // This is the only difference from AutoryzujAplikacjeExecute. The flag must be set
            // before AutoryzujAplikacje runs.
            autoryzacja.CzyWindows10 = true;
            TokenAllegro token = allegroService.AutoryzujAplikacje(autoryzacja);
            if (!string.IsNullOrWhiteSpace(token?.Token))
            {
                SprawdzCzyZapisacToken(token);
            }
        }

        /// <summary>
        /// Runs GetMe with the new token on an XML-serialized clone, so the displayed account
        /// changes only after the token's owner is known. If the login is empty it takes the
        /// owner's login, id and token. If the login matches, only the id and token change. If it
        /// differs, the user is asked, and No leaves the account exactly as it was.
        /// </summary>
        private void SprawdzCzyZapisacToken(TokenAllegro token)
        {
            var us = SerializacjaXml.KlonujSerializujac(WyswietloneKonto);
            us.Token = token;
            try
            {
                var allegroService = new AllegroWebApiService(us, _historiaZapisTokenu);
                DaneUzytkownikaAllegro uzytkownik = allegroService.GetMe();
                if (string.IsNullOrWhiteSpace(WyswietloneKonto.Login))
                {
                    WyswietloneKonto.Login = uzytkownik.Login;
                    WyswietloneKonto.IdUzytkownika = uzytkownik.Id;
                    WyswietloneKonto.Token = token;
                }
                else if (WyswietloneKonto.Login == uzytkownik.Login)
                {
                    WyswietloneKonto.IdUzytkownika = uzytkownik.Id;
                    WyswietloneKonto.Token = token;
                }
                else
                {
                    MessageBoxResult result = _messageService.Show($"Wpisany login '{WyswietloneKonto.Login}' jest inny niż autoryzowanego użytkownika '{uzytkownik.Login}'. Czy nadpisać dane?", "Sprawdzanie tokenu", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (result == MessageBoxResult.No) return;
                    WyswietloneKonto.Login = uzytkownik.Login;
                    WyswietloneKonto.IdUzytkownika = uzytkownik.Id;
                    WyswietloneKonto.Token = token;
                }
            }
            catch (Exception ex)
            {
                // Any failure, from cloning or from GetMe, is logged and shown. The user can still
                // keep the token, but the login and id then stay unchanged.
                DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
                MessageBoxResult result = _messageService.Show("Nie udało się pobrać danych użytkownika z wykorzystaniem tokenu. Czy chcesz mimo to go zapisać?", "Sprawdzanie tokenu", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if(result == MessageBoxResult.Yes)
                {
                    WyswietloneKonto.Token = token;
                }
            }
        }

        public ICommand PrzedluzToken
        {
            get { return new RelayCommand(PrzedluzTokenExecute, () => true); }
        }
        public void PrzedluzTokenExecute()
        {
            // Extending needs a refresh token. A missing Token and a blank TokenOdswiezenia both
            // end here with a message.
            if(string.IsNullOrWhiteSpace(WyswietloneKonto.Token?.TokenOdswiezenia))
            {
                _messageService.Show("Brak tokenu odświeżającego. Autoryzuj aplikację.", "Przedłużenie tokenu", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            AllegroWebApiService allegroService =
                new AllegroWebApiService(WyswietloneKonto, _historiaZapisTokenu);
            // Exceptions from the refresh are not caught here. Whatever is returned replaces the
            // account's token without any check.
            var token = allegroService.PrzedluzToken(_historiaZapisTokenu);
            WyswietloneKonto.Token = token;
        }

        public ICommand WeryfikujDaneDostepowe
        {
            get { return new RelayCommand(WeryfikujDaneDostepoweExecute, () => true); }
        }
        public void WeryfikujDaneDostepoweExecute()
        {
            // Validation runs before any network call. The first error follows the colon directly
            // and later ones are separated by new lines, e.g. errors "A" and "B" give "Najpierw
            // popraw błędy:A" then "B" on the next line.
            var bledy = WalidujKontoAllegro.Waliduj(WyswietloneKonto);
            if (bledy.Any())
            {
                _messageService.Show("Najpierw popraw błędy:" + DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(bledy, Environment.NewLine), "Walidacja konta", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var allegroService = new AllegroWebApiService(WyswietloneKonto, _historiaZapisTokenu);

            try
            {
                // Uses the credentials already stored on the account and only reports the result;
                // nothing on the account is changed.
                var uzytkownik = allegroService.GetMe();
                _messageService.Show($"Logowanie poprawne. Użytkownik: {uzytkownik.Login} ({uzytkownik.Id})", "Weryfikacja konta", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand PobierzIdUztkownika
        {
            get { return new RelayCommand(PobierzIdUztkownikaExecute, () => true); }
        }
        public void PobierzIdUztkownikaExecute()
        {
            // Same validation gate as WeryfikujDaneDostepoweExecute.
            var bledy = WalidujKontoAllegro.Waliduj(WyswietloneKonto);
            if (bledy.Any())
            {
                _messageService.Show("Najpierw popraw błędy:" + DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(bledy, Environment.NewLine), "Walidacja konta", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var allegroService = new AllegroWebApiService(WyswietloneKonto, _historiaZapisTokenu);

            try
            {
                var uzytkownik = allegroService.GetMe();
                // Only the id is taken from the response; the login is left as entered, even if it
                // differs from the API's login.
                WyswietloneKonto.IdUzytkownika = uzytkownik.Id;
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public override bool PrzedZapisem()
        {
            // Whatever ZapiszKonto returns is passed on as the result of the save step, with the
            // user id given to the constructor.
            return _historia.ZapiszKonto(WyswietloneKonto, _idUzytkownika);
        }
    }
}
