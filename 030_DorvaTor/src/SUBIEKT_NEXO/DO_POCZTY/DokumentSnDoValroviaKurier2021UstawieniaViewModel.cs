/*
 * Drives a settings screen for DokumentSnDoValroviaKurier2021Ustawienia. The constructor loads the
 * settings through the file-settings store and prepares the lists the view binds to: every
 * FormatValrovia2021Type value and the delivery methods passed in. Each command hands one part of
 * the settings to a dialog helper inherited from the base class and stores the returned value back
 * into Ustawienia. PrzedZapisem then writes the whole settings object back through the same store.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Input; 


namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    [Serializable]
    public class DokumentSnDoValroviaKurier2021UstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        /// <summary>
        /// The same store is used both to read the settings at construction and to write them in
        /// PrzedZapisem.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private ObservableCollection<FormatValrovia2021Type> _dostepneFormaty;
        private ObservableCollection<string> _dostepneSposobyDostawy;
        private DokumentSnDoValroviaKurier2021Ustawienia _ustawienia;

        public DokumentSnDoValroviaKurier2021UstawieniaViewModel(
            IWindowService windowService,
            IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            List<string> dostepneSposobyDostawy) :
            base(windowService, messageService, polaWlasne)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Assigning through the property rather than the field raises change notifications for
            // the settings and for every command built from them.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<DokumentSnDoValroviaKurier2021Ustawienia>(DokumentSnDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatValrovia2021Type>();
            // The caller's list is copied into a new observable collection, so later changes to
            // that list are not seen here.
            DostepneSposobyDostawy = dostepneSposobyDostawy.ToObservableCollection();
        }

        public ObservableCollection<FormatValrovia2021Type> DostepneFormaty
        {
            get { return _dostepneFormaty; }
            set
            {
                // Assigning the instance already held raises no notification.
                if (Equals(_dostepneFormaty, value))
                {
                    return;
                }

                _dostepneFormaty = value;
                RaisePropertyChanged(() => DostepneFormaty);

            }
        }

        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get { return _dostepneSposobyDostawy; }
            set
            {
                if (Equals(_dostepneSposobyDostawy, value))
                {
                    return;
                }

                _dostepneSposobyDostawy = value;
                RaisePropertyChanged(() => DostepneSposobyDostawy);

            }
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand whose can-execute check always
        /// returns true. The lambda reads Ustawienia only when it runs, so it always acts on the
        /// current settings object.
        /// </summary>
        public ICommand UstawieniaUbezpieczenia => new RelayCommand(() =>
        {
            // The helper receives the current value, and whatever it returns replaces that value.
            Ustawienia.Ubezpieczenie = KonfigurujUbezpieczenie(Ustawienia.Ubezpieczenie);
        }, () => true);

        public ICommand UstawieniaWartosci => new RelayCommand(() =>
        {
            // Wartosc is configured with the same helper as Ubezpieczenie.
            Ustawienia.Wartosc = KonfigurujUbezpieczenie(Ustawienia.Wartosc);
        }, () => true);

        public ICommand UstawieniaUslugDodatkowych => new RelayCommand(() =>
        {
            // The cast assumes the property grid hands back the same
            // Valrovia2021KurierUslugiWspolne type it was given.
            Ustawienia.Wspolne.Uslugi = (Valrovia2021KurierUslugiWspolne)KonfiguracjaPropertyGrid(Ustawienia.Wspolne.Uslugi, "Usługi dodatkowe", MessageService);
        }, () => true);

        public ICommand UstawieniaTytuluPobrania => new RelayCommand(() =>
        {
            // Payment title, content, description and reference number each go through
            // KonfigurujOpis, and each command writes back only its own field.
            Ustawienia.TytulPobrania = KonfigurujOpis(Ustawienia.TytulPobrania);
        }, () => true);

        public ICommand UstawieniaZawartosci => new RelayCommand(() =>
        {
            Ustawienia.Zawartosc = KonfigurujOpis(Ustawienia.Zawartosc);
        }, () => true);

        

        public ICommand UstawieniaOpisu => new RelayCommand(() =>
        {
            Ustawienia.Opis = KonfigurujOpis(Ustawienia.Opis);
        }, () => true);

        public ICommand UstawieniaWagi => new RelayCommand(() =>
        {
            // Weight settings use a separate helper, KonfigurujWage.
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }, () => true);

        public ICommand UstawieniaNumeruReferencyjnego => new RelayCommand(() =>
        {
            Ustawienia.NumerReferencyjny = KonfigurujOpis(Ustawienia.NumerReferencyjny);
        }, () => true);

        public DokumentSnDoValroviaKurier2021Ustawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // The command properties are raised before Ustawienia itself, so bindings fetch
                // command objects tied to the new settings.
                RaisePropertyChanged(() => UstawieniaUbezpieczenia);
                RaisePropertyChanged(() => UstawieniaWartosci);
                RaisePropertyChanged(() => UstawieniaUslugDodatkowych);
                RaisePropertyChanged(() => UstawieniaTytuluPobrania);
                RaisePropertyChanged(() => UstawieniaZawartosci);
                RaisePropertyChanged(() => UstawieniaOpisu);
                RaisePropertyChanged(() => UstawieniaWagi);
                RaisePropertyChanged(() => UstawieniaNumeruReferencyjnego);
                RaisePropertyChanged(() => Ustawienia);
            }
        }


        /// <summary>
        /// Always returns true after handing the current settings to the store, and nothing here
        /// checks whether the write succeeded.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
