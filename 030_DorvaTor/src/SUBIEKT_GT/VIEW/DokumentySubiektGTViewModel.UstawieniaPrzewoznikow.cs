/*
 * Exposes the documents panel's WPF commands. Most of them open a modal settings window for one
 * carrier or postal service. The others print the selected document through Sfera, run order
 * completion for a selected or scanned document, and merge checked documents into one waybill.
 * They also mark documents as ignored or not ignored in history, and open the settings for order
 * fulfilment, document merging and package definitions. Each command property builds a
 * RelayCommand that pairs an Execute method with a Can predicate. Several fields such as
 * _ustawieniaLaczeniaDokumentow, _ustawieniaRealizacjiZamowienia and _definicjePaczek are
 * refreshed here once a settings window returns, so later operations use the new values.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.DO_APACZKA;
using DorvaTor.SUBIEKT_GT.DO_FEDEX;
using DorvaTor.SUBIEKT_GT.DO_GLS;
using DorvaTor.SUBIEKT_GT.DO_GLSCZ;
using DorvaTor.SUBIEKT_GT.DO_OMNISELL;
using DorvaTor.SUBIEKT_GT.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE;
using DorvaTor.SUBIEKT_GT.DO_PEKAES;
using DorvaTor.SUBIEKT_GT.DO_POCZTY;
using DorvaTor.SUBIEKT_GT.DO_UPS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.POWIADOMIENIA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
        public ICommand UstawieniaApaczka
        {
            get
            {
                // A new RelayCommand is built on every read of the property, so nothing is cached
                // between reads; the same pattern repeats for every command below.
                return new RelayCommand( UstawieniaApaczkaExecute, CanUstawieniaApaczkaExecute );
            }
        }

        public bool CanUstawieniaApaczkaExecute( )
        {
            return true;
        }

        public void UstawieniaApaczkaExecute( )
        {
            // ShowDialog blocks until the window closes, and nothing is read back from the window
            // here, unlike the fulfilment and package-definition commands further down.
            new SubiektGtDoApaczkaUstawieniaView( new SubiektGtDoApaczkaUstawieniaViewModel( _subiekt ) ).ShowDialog( );
        }

        public ICommand UstawieniaDoGls
        {
            get
            {
                return new RelayCommand( UstawieniaDoGlsExecute, CanUstawieniaDoGlsExecute );
            }
        }

        public bool CanUstawieniaDoGlsExecute( )
        {
            return true;
        }

        public void UstawieniaDoGlsExecute( )
        {
            // The GLS settings view model also gets the window and message services, which the
            // Apaczka one does not.
            new SubiektGtDoGlsUstawieniaView( new SubiektGtDoGlsUstawieniaViewModel( _subiekt , _windowService , _messageService ) ).ShowDialog( );
        }

        public ICommand UstawieniaDoGlsCz
        {
            get
            {
                return new RelayCommand( UstawieniaDoGlsCzExecute, CanUstawieniaDoGlsCzExecute );
            }
        }

        public bool CanUstawieniaDoGlsCzExecute( )
        {
            return true;
        }

        public void UstawieniaDoGlsCzExecute( )
        {
            // The GLS CZ window is built with no arguments, so it receives no services or data
            // from this panel.
            new SubiektDoGlsCzUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaDoOmnisell
        {
            get
            {
                return new RelayCommand( UstawieniaDoOmnisellExecute , CanUstawieniaDoOmnisellExecute );
            }
        }

        public bool CanUstawieniaDoOmnisellExecute( )
        {
            return true;
        }

        public void UstawieniaDoOmnisellExecute( )
        {
            new SubiektDoOmnisellUstawieniaView( ).ShowDialog( );
        }


        public ICommand UstawieniaPatronService
        {
            get
            {
                return new RelayCommand( UstawieniaPatronServiceExecute , CanUstawieniaPatronServiceExecute );
            }
        }

        public bool CanUstawieniaPatronServiceExecute( )
        {
            return true;
        }

        public void UstawieniaPatronServiceExecute( )
        {
            new SubiektGtDoPatronServiceUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaPekaes
        {
            get
            {
                return new RelayCommand( UstawieniaPekaesExecute , CanUstawieniaPekaesExecute );
            }
        }

        public bool CanUstawieniaPekaesExecute( )
        {
            return true;
        }

        public void UstawieniaPekaesExecute( )
        {
            // The Pekaes window gets only the dictionary values of the Pekaes service-type
            // dictionary.
            new SubiektGtDoPekaesUstawieniaView( _historia.WartosciSlownikowe.Where( x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajOpakowaniaPekaes ).ToList() ).ShowDialog( );
        }


        public ICommand UstawieniaUps
        {
            get
            {
                return new RelayCommand( UstawieniaUpsExecute , CanUstawieniaUpsExecute );
            }
        }

        public bool CanUstawieniaUpsExecute( )
        {
            return true;
        }

        public void UstawieniaUpsExecute( )
        {
            new SubiektGtDoUpsUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaInPostPaczkomaty
        {
            get
            {
                return new RelayCommand( UstawieniaInPostPaczkomatyExecute , CanUstawieniaInPostPaczkomatyExecute );
            }
        }

        public bool CanUstawieniaInPostPaczkomatyExecute( )
        {
            return true;
        }

        public void UstawieniaInPostPaczkomatyExecute( )
        {
            // The parcel-locker view model is the only one in this group that also receives
            // _bazaUstawienPlikowych.
            new SubiektGtDoPaczkomatyUstawieniaView( new SubiektGtDoPaczkomatyUstawieniaViewModel( _subiekt , _bazaUstawienPlikowych , _windowService, _messageService ) ).ShowDialog( );
        }

        public ICommand UstawieniaPocztaListZwykly
        {
            get
            {
                return new RelayCommand( UstawieniaPocztaListZwyklyExecute , CanUstawieniaPocztaListZwyklyExecute );
            }
        }

        public bool CanUstawieniaPocztaListZwyklyExecute( )
        {
            return true;
        }

        public void UstawieniaPocztaListZwyklyExecute( )
        {
            new SubiektGtDoListZwyklyUstawieniaView( ).ShowDialog( );
        }


        public ICommand UstawieniaPocztaPolecona
        {
            get
            {
                return new RelayCommand( UstawieniaPocztaPoleconaExecute , CanUstawieniaPocztaPoleconaExecute );
            }
        }

        public bool CanUstawieniaPocztaPoleconaExecute( )
        {
            return true;
        }

        public void UstawieniaPocztaPoleconaExecute( )
        {
            new SubiektGtDoPoleconaUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaPocztaFirmowaPolecona
        {
            get
            {
                return new RelayCommand( UstawieniaPocztaFirmowaPoleconaExecute , CanUstawieniaPocztaFirmowaPoleconaExecute );
            }
        }

        public bool CanUstawieniaPocztaFirmowaPoleconaExecute( )
        {
            return true;
        }

        public void UstawieniaPocztaFirmowaPoleconaExecute( )
        {
            new SubiektGtDoFirmowaPoleconaUstawieniaView( ).ShowDialog( );
        }


        public ICommand UstawieniaUslugaPaczkowa
        {
            get
            {
                return new RelayCommand( UstawieniaUslugaPaczkowaExecute , CanUstawieniaUslugaPaczkowaExecute );
            }
        }

        public bool CanUstawieniaUslugaPaczkowaExecute( )
        {
            return true;
        }

        private void UstawieniaUslugaPaczkowaExecute( )
        {
            new SubiektGtDoUslugaPaczkowaUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaPaczkaPocztowa
        {
            get
            {
                return new RelayCommand( UstawieniaPaczkaPocztowaExecute , CanUstawieniaPaczkaPocztowaExecute );
            }
        }

        public bool CanUstawieniaPaczkaPocztowaExecute( )
        {
            return true;
        }

        public void UstawieniaPaczkaPocztowaExecute( )
        {
            new SubiektGtDoPaczkaPocztowaUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaFedEx
        {
            get
            {
                return new RelayCommand( UstawieniaFedExExecute , CanUstawieniaFedExExecute );
            }
        }

        public bool CanUstawieniaFedExExecute( )
        {
            return true;
        }

        public void UstawieniaFedExExecute( )
        {
            new SubiektGtDoFedExUstawieniaView( ).ShowDialog( );
        }

        public ICommand UstawieniaPrzesylkaPaletowa
        {
            get
            {
                return new RelayCommand( UstawieniaPrzesylkaPaletowaExecute , CanUstawieniaPrzesylkaPaletowaExecute );
            }
        }

        public bool CanUstawieniaPrzesylkaPaletowaExecute( )
        {
            return true;
        }

        public void UstawieniaPrzesylkaPaletowaExecute( )
        {
            new SubiektGtDoPrzesylkaPaletowaUstawieniaView( ).ShowDialog( );
        }


        public ICommand DrukujDokumentZeSfery
        {
            get
            {
                return new RelayCommand( DrukujDokumentZeSferyExecute , CanDrukujDokumentZeSferyExecute );
            }
        }

        public bool CanDrukujDokumentZeSferyExecute( )
        {
            // Printing is possible only when a document is selected in the grid.
            return WybranyDokument != null;
        }

        public void DrukujDokumentZeSferyExecute( )
        {
            // A fresh SferaGtService is built on each print from the connection configuration and
            // the Sfera user and password held in _set; no instance is kept between calls.
            SferaGtService przekaziciel = new SferaGtService( new BazaSybiektGT( _konfiguracjaPolaczenia ) , _set.Sfera.Uzytkownik , _set.Sfera.Haslo2 );
            przekaziciel.UruchomWydrukDokumentu( WybranyDokument.ID , true );
        }

        public ICommand UruchomKompletacjeZeSkanu
        {
            get
            {
                return new RelayCommand( UruchomKompletacjeZeSkanuExecute , CanUruchomKompletacjeZeSkanuExecute );
            }
        }

        public bool CanUruchomKompletacjeZeSkanuExecute( )
        {
            // A number made only of whitespace counts as empty, so the command stays disabled
            // until a real number has been scanned or typed.
            return !string.IsNullOrWhiteSpace( NumerDokumentuDoKompletacji ); ;
        }

        public void UruchomKompletacjeZeSkanuExecute( )
        {
            // Clearing the message first keeps a result from an earlier scan from showing
            // alongside this one.
            WiadomoscDoKommpletacji = string.Empty;
            // The search combines the scanned full number with the _ograniczenieIdDokumentow
            // restriction.
            ParametryWyszukiwaniaDokumentu parametryWyszukiwaniaDokumentu = new ParametryWyszukiwaniaDokumentu
            {
                NumerPelnyDokumentu = this.NumerDokumentuDoKompletacji
                ,
                IdDokumentow = _ograniczenieIdDokumentow
            };
            // DateTime.MinValue to DateTime.MaxValue spans the whole date range, so only the
            // number and the ID restriction narrow the result.
            List<DokumentSubiektGT> dokumenty = _subiekt.WyszukajDokumenty( parametryWyszukiwaniaDokumentu , DateTime.MinValue , DateTime.MaxValue , _set , _kraje );
            // Zero matches stops the run with a message and leaves the grid unchanged.
            if( dokumenty.Count == 0 )
            {
                WiadomoscDoKommpletacji = "BRAK DOKUMENTU";
                return;
            }
            // Two or more matches are shown in the grid for the user to inspect, and no completion
            // is started, because it needs exactly one document.
            if( dokumenty.Count > 1 )
            {
                WiadomoscDoKommpletacji = "ZA DUŻO DOKUMENTÓW";
                WyswietloneDokumenty = dokumenty.ToObservableCollection();
                return;
            }
            // Historical shipments are filled in on the one-element list before the document is
            // taken out and its verification state is read.
            UzupelnijNadaniamiHistorycznymi( dokumenty );
            DokumentSubiektGT dok = dokumenty[ 0 ];

            // The null-conditional chain leaves werOstatni null when there is no verification or
            // no positive one, and then no prompt appears.
            StanWeryfikacjiKompletnosci werOstatni = dok.WeryfikacjaKompletnosci?.OstatniPozytywny;
            if(werOstatni?.CzyZakonczona == true)
            {
                // No is the default button; any answer other than Yes, including closing the box,
                // cancels the repeat completion.
                if(_messageService.Show(
                    $"Kompletacja do dokumentu {dok.NumerPelny} była już wykonana w {werOstatni.Data}. Czy chcesz wykonać ją ponownie?"
                    ,"Kompletacja"
                    ,MessageBoxButton.YesNo
                    ,MessageBoxImage.Question
                    ,MessageBoxResult.No
                ) != MessageBoxResult.Yes )
                return;
            }

            // Each run gets a new KompletacjaSubiektGt from GetKompletacja, so no completion state
            // carries over between scans.
            AkcjaPoZakonczeniuKompletacji akcja = GetKompletacja().KompletujDokument( dok );

            WykonajKrokiPoKompletacjI( akcja , dok );
            // The grid is refreshed only when the normal fetch command would itself be allowed.
            if(CanPobierzDokumentyExecute() == true)
            {
                // The document's ID is added to the ID restriction only around the
                // PobierzDokumentyExecute call. Clear then empties the list completely, including
                // any IDs it held before the Add.
                parametryWyszukiwaniaDokumentu.IdDokumentow.Add( dok.ID );
                PobierzDokumentyExecute();
                parametryWyszukiwaniaDokumentu.IdDokumentow.Clear();
            }
        }

        /// <summary>
        /// Wires the completion engine positionally: _subiekt fills five parameters, GetSfera() is
        /// called for four and _historia fills two. A fresh instance is returned on every call.
        /// </summary>
        private KompletacjaSubiektGt GetKompletacja( )
        {
            return new KompletacjaSubiektGt( _setKompletacja , _subiekt , _subiekt , _subiekt , _subiekt , GetSfera() , GetSfera() , _historia , _subiekt , GetSfera(), _messageService , _windowService , _kontrolaUzytkownika, GetSfera() , _historia);
        }

        public ICommand UruchomKompletacje
        {
            get
            {
                return new RelayCommand( UruchomKompletacjeExecute , CanUruchomKompletacjeExecute );
            }
        }

        public bool CanUruchomKompletacjeExecute( )
        {
            return WybranyDokument != null;
        }

        public void UruchomKompletacjeExecute( )
        {
            // Completion works on a deep copy made by XML serialization, so the grid's own object
            // is not changed by KompletujDokument.
            DokumentSubiektGT dok = SerializacjaXml.KlonujSerializujac<DokumentSubiektGT>(WybranyDokument);

            // Same repeat check as in the scan path: a prompt appears only when the last positive
            // verification is finished, and No is the default answer.
            StanWeryfikacjiKompletnosci werOstatni = dok.WeryfikacjaKompletnosci?.OstatniPozytywny;
            if(werOstatni?.CzyZakonczona == true)
            {
                if(_messageService.Show(
                    $"Kompletacja do dokumentu {dok.NumerPelny} była już wykonana w: {werOstatni.Data}. Czy chcesz wykonać ją jeszcze raz?"
                    ,"Kompletacja"
                    ,MessageBoxButton.YesNo
                    ,MessageBoxImage.Question
                    ,MessageBoxResult.No
                ) != MessageBoxResult.Yes )
                    return;
            }

            AkcjaPoZakonczeniuKompletacji akcja = GetKompletacja().KompletujDokument( dok );

            // The grid row is refreshed from the completed copy before the post-completion steps
            // run; the scan path instead runs those steps first and then refetches.
            OdswiezDokumentNaZestawieniu( dok );

            WykonajKrokiPoKompletacjI( akcja , dok );
        }


        public ICommand OtworzUstawieniaLaczeniaDokumentow
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaLaczeniaDokumentowExecute, CanOtworzUstawieniaLaczeniaDokumentowExecute);
            }
        }

        public bool CanOtworzUstawieniaLaczeniaDokumentowExecute()
        {
            return true;
        }

        public void OtworzUstawieniaLaczeniaDokumentowExecute()
        {
            // This gate is checked only here, because the CanExecute predicate always returns
            // true.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtLaczenieDokumentow)
                throw new KomunikatException("Funkcja nie jest dostępna w tej wersji programu.");

            new UstawieniaLaczeniaDokumentowSubiektGtView(_historia).ShowDialog();
            // The settings are reloaded from history after the window closes, whatever the user
            // did in it, so the field matches the stored profile value.
            _ustawieniaLaczeniaDokumentow = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaDokumentowSubiektGt>(RodzajUstawienia.SubiektGtLaczenieDokumentow);
        }

        /// <summary>
        /// Połączenie wszystkich dokumentów dopuszczonych do łączenia w jeden list przewozowy.
        /// </summary>
        public ICommand PolaczZaznaczoneDokumenty 
        {
            get 
            {
                // This is the generic RelayCommand, so the binding's CommandParameter reaches both
                // methods as an object.
                return new RelayCommand<object>(PolaczZaznaczoneDokumentyExecute, CanPolaczZaznaczoneDokumentyExecute);
            }
        }

        public bool CanPolaczZaznaczoneDokumentyExecute(object objCzyEdycja)
        {
            // Only a boxed bool enables the command. For example, a parameter of true or false
            // enables it, but null or the string "True" disables it.
            return objCzyEdycja != null && objCzyEdycja.GetType() == typeof(bool);
        }

        public void PolaczZaznaczoneDokumentyExecute(object objCzyEdycja)
        {
            // The check runs before the parameter is cast and before timing starts, so a refused
            // call logs no benchmark.
            if (CzyAutomatycznePobieranieDokumentowWlaczone())
            {
                _messageService.ShowError("Funkcja nie może być użyta przy włączonym automatycznym pobieraniu dokumentów.", "Przygotowanie listu");
                return;
            }

            // The cast is safe only because CanPolaczZaznaczoneDokumentyExecute has accepted only
            // bool parameters.
            bool czyEdycja = (bool)objCzyEdycja;

            Benchmark b = new Benchmark();
            // An empty selection returns with an error; that return also skips the performance log
            // at the end.
            List<DokumentSubiektGT> doPolaczenia = GetZaznaczoneDokumenty();
            if (!doPolaczenia.Any())
            {
                _messageService.ShowError("Zaznacz dokumenty do których ma być przygotowany jeden list przewozowy.", "Przygotuj jeden");
                return;
            }

            try
            {
                // MetodaEksportuEnum.Brak is passed as the export method, and czyEdycja is
                // forwarded unchanged.
                EksportujPolaczone(doPolaczenia, MetodaEksportuEnum.Brak, czyEdycja);
            }
            catch (Exception e)
            {
                // Export errors are shown to the user and not rethrown, so the benchmark is still
                // logged after a failed export.
                WyswietlenieBleduService.Wyswietl(e);
            }

            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }

        public ICommand IgnorujDokument
        {
            get
            {
                return new RelayCommand( IgnorujDokumentExecute , CanIgnorujDokumentExecute );
            }
        }

        public bool CanIgnorujDokumentExecute( )
        {
            return WybranyDokument != null;
        }

        public void IgnorujDokumentExecute( )
        {
            // The product-edition check for ignoring runs before the selected document is touched.
            FunkcjeWWersjachProduktu.Kontroluj( AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtIgnorowanie , "SubiektGtIgnorowanie" );
            if (!WybranyDokument.CzyIgnorowany)
            {
                // The flag is set on the grid item only after history accepts the entry, so the
                // screen never shows as ignored a document that history does not hold.
                if (_historia.DodajIgnorowany(WybranyDokument.GetDaneZrodla()))
                {
                    WybranyDokument.CzyIgnorowany = true;
                }
                else
                {
                    _messageService.Show("Nie udało się zignorować dokumentu", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                _messageService.Show("Dokumentjuż jest oznaczony jako ignorowany.", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Komenda od ignorowania wielu dokumentów na raz
        /// </summary>
        public ICommand IgnorujDokumentyZbiorczo
        {
            get
            {
                return new RelayCommand( IgnorujDokumentyZbiorczoExecute, () => { return true; });
            }
        }

        /// <summary>
        /// Funkcja komendu ignorowania wszystkich zaznaczonych dokumentów
        /// </summary>
        public void IgnorujDokumentyZbiorczoExecute( )
        {
            FunkcjeWWersjachProduktu.Kontroluj( AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtIgnorowanieZbiorcze , "SubiektGtIgnorowanieZbiorcze" );

            // ToList takes a snapshot of the checked documents, so changes made to their flags
            // inside the loop do not alter the set being processed.
            var zaznaczone = WyswietloneDokumenty.Where(x => x.Zaznaczony).ToList();

            if (zaznaczone.Any())
            {
                foreach (var dokument in zaznaczone)
                {
                    // Documents that are already ignored are skipped without a message; a history
                    // failure reports that one document and the loop goes on.
                    if (!dokument.CzyIgnorowany)
                    {
                        if (_historia.DodajIgnorowany(dokument.GetDaneZrodla()))
                        {
                            dokument.CzyIgnorowany = true;
                        }
                        else
                        {
                            _messageService.Show("Nie udało się zignorować dokumentu" + dokument.NumerPelny, "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            else
            {
                _messageService.Show("Wybierz dokumenty do ignorowania", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Komenda od usninięcia ignorowania wielu dokumentów na raz
        /// </summary>
        public ICommand UsunIgnorowanieZbiorczo
        {
            get
            {
                return new RelayCommand( UsunIgnorowanieZbiorczoExecute , () => { return true; } );
            }
        }

        /// <summary>
        /// Funkcja komendu usuwania ignorowanai wszystkich zaznaczonych dokumentów
        /// </summary>
        public void UsunIgnorowanieZbiorczoExecute( )
        {
            // This uses the same edition flag as bulk ignoring, so both bulk commands are
            // available together or not at all.
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtIgnorowanieZbiorcze, "SubiektGtIgnorowanieZbiorcze");

            var zaznaczone = WyswietloneDokumenty.Where(x => x.Zaznaczony).ToList();

            if (zaznaczone.Any())
            {
                foreach (var dokument in zaznaczone)
                {
                    // Only ignored documents are processed; the others are skipped without a
                    // message, and each failure reports its own document and the loop continues.
                    if (dokument.CzyIgnorowany)
                    {
                        if (_historia.UsunIngorowanie(dokument.GetDaneZrodla()))
                        {
                            dokument.CzyIgnorowany = false;
                        }
                        else
                        {
                            _messageService.Show("Nie udało się usunąć ignorowania dokumentu" + dokument.NumerPelny, "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            else
            {
                _messageService.Show("Wybierz dokumenty do usunięcia ignorowania", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }


        public ICommand UsunIgnorowanie
        {
            get
            {
                return new RelayCommand( UsunIgnorowanieExecute , CanUsunIgnorowanieExecute );
            }
        }

        public bool CanUsunIgnorowanieExecute( )
        {
            return WybranyDokument != null;
        }

        public void UsunIgnorowanieExecute( )
        {
            // The branches mirror IgnorujDokumentExecute, but messages here go straight to
            // DXMessageBox instead of _messageService.
            if (WybranyDokument.CzyIgnorowany)
            {
                if (_historia.UsunIngorowanie(WybranyDokument.GetDaneZrodla()))
                {
                    WybranyDokument.CzyIgnorowany = false;
                }
                else
                {
                    DXMessageBox.Show("Nie udało się usunąć ignorowania dokumentu", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                DXMessageBox.Show("Dokument nie jest oznaczony jako ignorowany.", "Ignorowanie", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        

        public ICommand UruchomUstawieniaRealizacjiZamowienia
        {
            get
            {
                return new RelayCommand( UruchomUstawieniaRealizacjiZamowieniaExecute , () => { return true;} );
            }
        }

        public void UruchomUstawieniaRealizacjiZamowieniaExecute( )
        {
            // The notification templates available for the document are loaded before the window
            // opens and are passed into its view model.
            List<InformacjaOKonfiguracji> szablony = GetDostepneSzablonyPowiadomienDoDokumentu();

            UstawieniaRealizacjiZamowieniaSubiektGtViewModel okno = new UstawieniaRealizacjiZamowieniaSubiektGtViewModel(_historia, _subiekt, _subiekt, _windowService, _messageService,szablony);
            _windowService.ShowWindow(okno, "Subiekt GT - realizacja");
            // _ustawieniaRealizacjiZamowienia is replaced only when the window reports a save;
            // otherwise the previous settings stay in use.
            if (okno.CzyZapisany)
            {
                _ustawieniaRealizacjiZamowienia = okno.Ustawienia;
            }
        }


        public ICommand UruchomUstawieniaDefinicjiPaczek
        {
            get
            {
                return new RelayCommand( UruchomUstawieniaDefinicjiPaczekExecute , CanUruchomUstawieniaDefinicjiPaczekExecute );
            }
        }

        public bool CanUruchomUstawieniaDefinicjiPaczekExecute()
        {
            // The command is disabled when the edition lacks package definitions.
            return AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtDefinicjePaczek;
        }

        public void UruchomUstawieniaDefinicjiPaczekExecute( )
        {
            // The flag is checked again here, so a call that bypasses CanExecute gets an
            // information message instead of the window.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtDefinicjePaczek)
            {
                BrakWWersji.Info(_messageService);
                return;
            }

            DefinicjePaczekSubiektGtUstawieniaViewModel okno = new DefinicjePaczekSubiektGtUstawieniaViewModel(_historia, _subiekt, _windowService , _messageService);
            _windowService.ShowWindow(okno, "SGT - definicje paczek");
            if(okno.CzyZapisany)
            {
                // The definitions are re-read from the current profile in history rather than
                // taken from the window. This instance is updated, and the message tells the user
                // that other client stations must be restarted to pick up the change.
                _definicjePaczek = _historia.PobierzUstawienieAktualnegoProfilu<DefinicjePaczekSubiektGtUstawienia>(RodzajUstawienia.SubiektGtDefinicjePaczek);
                _messageService.ShowInformation("Ustawienia definicji paczek zostały zaktualizowane. Pamiętaj aby uruchomić ponownie program na innych stacjach klienckich.","Definicje paczek");
            }
        }


        public ICommand RealizujZamowienie
        {
            get
            {
                return new RelayCommand<object>( RealizujZamowienieExecute , CanRealizujZamowienieExecute );
            }
        }

        public bool CanRealizujZamowienieExecute( object typDocelowy )
        {
            // The typDocelowy parameter is ignored. The command depends only on a selected
            // document for which CzyZkNiezrealizowane returns true.
            return WybranyDokument != null && WybranyDokument.CzyZkNiezrealizowane();
        }

        
    }
}
