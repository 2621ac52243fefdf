/*
 * Settings screen model for PEKAES conversion. The constructor loads the settings object from an
 * XML file through the injected settings store and fills the lists of package symbols and
 * categories. Its commands let the user edit single settings in base-class dialogs, and each
 * command writes the dialog's result back onto the current Ustawienia object. PrzedZapisem saves
 * that object through the same store and always lets saving go on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_PEKAES
{
    public class SubiektNexoDoPekaesUstawieniaViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private SubiektNexoDoPekaesUstawienia _ustawienia;
        private ObservableCollection<KategoriaPekaes> _dostepneKategorie;
        private ObservableCollection<string> _dostepneSymboleOpakowan;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public SubiektNexoDoPekaesUstawieniaViewModel(List<WartoscSlownika> symboleOpakowan, 
                                                          IWindowService windowService, 
                                                          IMessageBoxService messageService, 
                                                          ISubiektNexoDefinicjePolWlasnych polaWlasne,
                                                      IBazaUstawienPlikowych bazaUstawienPlikowych) : base(windowService, 
                                                                        messageService, 
                                                                        polaWlasne)
        {
            // The store is used both here and in PrzedZapisem, so a null store fails at
            // construction rather than at save time.
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoPekaesUstawienia>("subiekt_nexo_pekaes_ustawienia.xml");
            // Only the Nazwa of each dictionary entry is shown, and a null list gives an empty
            // collection rather than null.
            DostepneSymboleOpakowan = symboleOpakowan != null ? symboleOpakowan.Select(x => x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();
            // The category list is built from the KategoriaPekaes enum.
            DostepneKategorie = EnumExtension.GetObservableCollection<KategoriaPekaes>();
        }

        public SubiektNexoDoPekaesUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning an equal object raises no events. A new object also raises change
                // notices for the four command properties, so bound buttons fetch commands again.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(KonfiguracjaReferencji));
                OnPropertyChanged(nameof(KonfiguracjaUwag));
                OnPropertyChanged(nameof(KonfiguracjaDeklarowanejWartosci));
                OnPropertyChanged(nameof(KonfiguracjaWagi));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KategoriaPekaes> DostepneKategorie
        {
            get => _dostepneKategorie;
            set
            {
                if (Equals(_dostepneKategorie, value)) return;
                _dostepneKategorie = value;
                OnPropertyChanged(nameof(DostepneKategorie));
            }
        }

        public ObservableCollection<string> DostepneSymboleOpakowan
        {
            get => _dostepneSymboleOpakowan;
            set
            {
                if (Equals(_dostepneSymboleOpakowan, value)) return;
                _dostepneSymboleOpakowan = value;
                OnPropertyChanged(nameof(DostepneSymboleOpakowan));
            }
        }

        /// <summary>
        /// Each read of a command property creates a new RelayCommand. Its action reads Ustawienia
        /// only when it runs, and the second lambda keeps the command always enabled.
        /// </summary>
        public ICommand KonfiguracjaReferencji => new RelayCommand(() =>
        {
            // The current text is passed to the base-class dialog, and the returned value replaces
            // it.
            Ustawienia.NumerReferencji = KonfigurujOpis(Ustawienia.NumerReferencji);
        }, () => true);

        public ICommand KonfiguracjaUwag => new RelayCommand(() =>
        {
            Ustawienia.Uwagi = KonfigurujOpis(Ustawienia.Uwagi);
        }, () => true);

        public ICommand KonfiguracjaDeklarowanejWartosci => new RelayCommand(() =>
        {
            Ustawienia.DeklarowanaWartosc = KonfigurujUbezpieczenie(Ustawienia.DeklarowanaWartosc);
        }, () => true);

        public ICommand KonfiguracjaWagi => new RelayCommand(() =>
        {
            Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
        }, () => true);


        public override bool PrzedZapisem()
        {
            // Writes the settings through the store, then returns true so saving continues.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
