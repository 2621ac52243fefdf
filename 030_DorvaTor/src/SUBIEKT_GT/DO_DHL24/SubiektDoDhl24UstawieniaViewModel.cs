/*
 * View model for editing the settings of the Subiekt GT to DHL24 conversion. It holds one
 * SubiektDoDhl24Ustawienia instance and offers the names of the DHL24 package and service enums as
 * lists to choose from. Its commands open dialogs that edit parts of those settings. The
 * custom-fields command reads text field definitions from Subiekt GT and shows them with a copy of
 * the current selection, writing back only when the dialog was saved. PrzedZapisem persists the
 * settings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_DHL24
{
    public class SubiektDoDhl24UstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawien;
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IMessageBoxService _messageService;
        private SubiektDoDhl24Ustawienia _ustawienia;
        /// <summary>
        /// Names of the DHL24 package type enum members, as strings for binding.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> _typyPaczek;
        private System.Collections.ObjectModel.ObservableCollection<string> _typyUslug;

        /// <summary>
        /// The base receives subiekt, windowService and messageService. The Subiekt reference is
        /// also kept here because the custom-fields command queries it. By the end, Ustawienia
        /// holds the ustawienia argument.
        /// </summary>
        public SubiektDoDhl24UstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, SubiektDoDhl24Ustawienia ustawienia) : base(subiekt, windowService, messageService)
        {
            Ustawienia = SubiektDoDhl24Ustawienia.Odczytaj();
            TypyPaczek = new System.Collections.ObjectModel.ObservableCollection<string>(Enum.GetNames(typeof(ModelSTD.PRZEWOZNIK.DHL.ENUMS.TypPaczkiDhl24)));
            TypyUslug = new System.Collections.ObjectModel.ObservableCollection<string>(Enum.GetNames(typeof(ModelSTD.PRZEWOZNIK.DHL.ENUMS.TypUslugiDhl24)));
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            _messageService = messageService;
            Ustawienia = ustawienia;
        }
        public SubiektDoDhl24Ustawienia Ustawienia
        {
            get { return _ustawienia; }
            // Returns early on an equal value. Otherwise it also raises change for the five
            // command properties, so bindings fetch new commands tied to the new settings.
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => KonfiguracjaPolWlasnychDoOpisu);
                OnPropertyChanged(() => UstawieniaKomentarz);
                OnPropertyChanged(() => UstawieniaMpk);
                OnPropertyChanged(() => UstawieniaZawartosc);
                OnPropertyChanged(() => UstawieniaReferencja);
                OnPropertyChanged(() => Ustawienia);
            }
        }


        public System.Collections.ObjectModel.ObservableCollection<string> TypyPaczek
        {
            get { return _typyPaczek; }
            set
            {
                if (Equals(_typyPaczek, value)) return;
                _typyPaczek = value;
                OnPropertyChanged(() => TypyPaczek);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> TypyUslug
        {
            get { return _typyUslug; }
            set
            {
                if (Equals(_typyUslug, value)) return;
                _typyUslug = value;
                OnPropertyChanged(() => TypyUslug);
            }
        }

        /// <summary>
        /// Every read creates a new RelayCommand whose can-execute always returns true.
        /// </summary>
        public ICommand KonfiguracjaPolWlasnychDoOpisu => new RelayCommand(KonfiguracjaPolWlasnychDoOpisuExecute, () => { return true;});

        public void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            // A missing Subiekt connection is reported as a KomunikatException.
            if (_subiekt == null)
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            var definicjePolWlasnychSubiekta = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            // Both a null and an empty definition list end in the same KomunikatException, so the
            // dialog opens only when there is at least one field to choose.
            if (definicjePolWlasnychSubiekta == null || !definicjePolWlasnychSubiekta.Any())
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange over the full count gives a separate list, so choices made in the dialog do
            // not change the settings list before saving.
            var zaznaczonePola = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);

            var viewmodel = new KonfiguracjaPolWlasnychSubiektGtViewModel(definicjePolWlasnychSubiekta, zaznaczonePola);
            new KonfiguracjaPolWlasnychSubiektGtView(viewmodel).ShowDialog();
            // A cancelled dialog leaves the stored selection untouched.
            if(viewmodel.CzyZapisany)
            {
                Ustawienia.PolaWlasneWstawianeDoOpisu = viewmodel.WybranePola.ToList();
            }
        }

        /// <summary>
        /// Each of these commands passes the current attribute value to KonfiguracjaAtrybutowTekst
        /// and stores the returned value back into the same setting.
        /// </summary>
        public ICommand UstawieniaKomentarz => new RelayCommand(() => { Ustawienia.AtrybutyDoKomentarza = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoKomentarza); }, () => { return true; });
        public ICommand UstawieniaMpk => new RelayCommand(() => { Ustawienia.AtrybutyDoMpk = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoMpk); }, () => { return true; });
        public ICommand UstawieniaZawartosc => new RelayCommand(() => { Ustawienia.AtrybutyDoZawartosci = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoZawartosci); }, () => { return true; });
        public ICommand UstawieniaReferencja => new RelayCommand(() => { Ustawienia.AtrybutyDoReferencji = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoReferencji); }, () => { return true; });

        /// <summary>
        /// Writes the settings through Zapisz and then returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
