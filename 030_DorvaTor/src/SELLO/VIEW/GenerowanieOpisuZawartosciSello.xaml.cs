/*
 * Pairs a WPF UserControl with its view model for editing the current profile's
 * content-description generation settings. The view model loads
 * UstawieniaGenerowaniaOpisuZawartosciSello from the settings store in its constructor and exposes
 * the package-property and item-property enum lists and the external item fields, each with a
 * selected entry. PrzedZapisem writes the settings back serialized to a string. Every property
 * setter returns early on an unchanged value and otherwise raises PropertyChanged, so bindings
 * refresh only on real changes.
 */
using DevExpress.Mvvm;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SELLO.VIEW
{
    /// <summary>
    /// The view of GenerowanieOpisuZawartosciSelloViewModel, shown by the window service through
    /// its data template.
    /// </summary>
    public partial class GenerowanieOpisuZawartosciSello : UserControl
    {
        public GenerowanieOpisuZawartosciSello()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Inherits Baza and the PrzedZapisem hook from UstawieniaZBazyViewModelBase; the settings it
    /// loads are saved only when that hook runs.
    /// </summary>
    public class GenerowanieOpisuZawartosciSelloViewModel : UstawieniaZBazyViewModelBase
    {
        private UstawieniaGenerowaniaOpisuZawartosciSello _ustawienia;
        private ObservableCollection<WlasciwosciDoOpisuZawartosci> _dostepneWlasciwosciPaczki;
        private WlasciwosciDoOpisuZawartosci _wybranaWlasciwoscPaczki;
        private ObservableCollection<WlasciwosciTowaruDoOpisuZawartosci> _dostepneWlasciwosciTowaru;
        private WlasciwosciTowaruDoOpisuZawartosci _wybranaWlasciwoscTowaru;

        private ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> _dostepnePolaZewnetrzneTowaru;
        private DefinicjapPolaZewnetrznegoTowaruSello _wybranePoleZewnetrzneTowaru;

        private GenerowanieOpisuZawartosci _tworzyciel;

        /// <summary>
        /// baza is dereferenced at once, so it must be non-null; the caller supplies the external
        /// item field definitions shown in the third list.
        /// </summary>
        public GenerowanieOpisuZawartosciSelloViewModel(IBazaUstawien baza, List<DefinicjapPolaZewnetrznegoTowaruSello> polaZewnetrzneTowaru)
        {
            Baza = baza;

            // Loads the settings under the same RodzajUstawienia key that PrzedZapisem writes, so
            // load and save address one stored entry of the active profile.
            Ustawienia = baza.PobierzUstawienieAktualnegoProfilu<UstawieniaGenerowaniaOpisuZawartosciSello>(RodzajUstawienia.SelloUstawieniaGeneeowaniaOpisuZawartosci);
            DostepneWlasciwosciPaczki = EnumExtension.GetObservableCollection<WlasciwosciDoOpisuZawartosci>();
            DostepneWlasciwosciTowaru = EnumExtension.GetObservableCollection<WlasciwosciTowaruDoOpisuZawartosci>();
            DostepnePolaZewnetrzneTowaru = polaZewnetrzneTowaru.ToObservableCollection();
            // Tworzyciel has a private setter, so the view can bind to it but only this class can
            // replace the instance.
            Tworzyciel = new GenerowanieOpisuZawartosci(string.Empty);
        }

        public UstawieniaGenerowaniaOpisuZawartosciSello Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                // The static Equals accepts null on either side, so assigning null twice raises no
                // second notification.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<WlasciwosciDoOpisuZawartosci> DostepneWlasciwosciPaczki
        {
            get
            {
                return _dostepneWlasciwosciPaczki;
            }

            set
            {
                if (Equals(_dostepneWlasciwosciPaczki, value))
                {
                    return;
                }

                _dostepneWlasciwosciPaczki = value;
                OnPropertyChanged(() => DostepneWlasciwosciPaczki);
            }
        }

        public WlasciwosciDoOpisuZawartosci WybranaWlasciwoscPaczki
        {
            get
            {
                return _wybranaWlasciwoscPaczki;
            }

            set
            {
                // Here == replaces Equals; the early return keeps reselecting the same entry from
                // raising PropertyChanged again.
                if (_wybranaWlasciwoscPaczki == value)
                {
                    return;
                }

                _wybranaWlasciwoscPaczki = value;
                OnPropertyChanged(() => WybranaWlasciwoscPaczki);
            }
        }

        public ObservableCollection<WlasciwosciTowaruDoOpisuZawartosci> DostepneWlasciwosciTowaru
        {
            get
            {
                return _dostepneWlasciwosciTowaru;
            }

            set
            {
                if (Equals(_dostepneWlasciwosciTowaru, value))
                {
                    return;
                }

                _dostepneWlasciwosciTowaru = value;
                OnPropertyChanged(() => DostepneWlasciwosciTowaru);
            }
        }

        public WlasciwosciTowaruDoOpisuZawartosci WybranaWlasciwoscTowaru
        {
            get
            {
                return _wybranaWlasciwoscTowaru;
            }

            set
            {
                if (_wybranaWlasciwoscTowaru == value)
                {
                    return;
                }

                _wybranaWlasciwoscTowaru = value;
                OnPropertyChanged(() => WybranaWlasciwoscTowaru);
            }
        }

        public ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> DostepnePolaZewnetrzneTowaru
        { 
            get
            { 
                return _dostepnePolaZewnetrzneTowaru;
            }
        
            set
            {
                if (Equals(_dostepnePolaZewnetrzneTowaru, value))
                {
                    return;
                }
        
                _dostepnePolaZewnetrzneTowaru = value;
                OnPropertyChanged(() => DostepnePolaZewnetrzneTowaru);
            }
        }

        public DefinicjapPolaZewnetrznegoTowaruSello WybranePoleZewnetrzneTowaru
        { 
            get
            { 
                return _wybranePoleZewnetrzneTowaru;
            }
        
            set
            {
                if (Equals(_wybranePoleZewnetrzneTowaru, value))
                {
                    return;
                }
        
                _wybranePoleZewnetrzneTowaru = value;
                OnPropertyChanged(() => WybranePoleZewnetrzneTowaru);
            }
        }

        public GenerowanieOpisuZawartosci Tworzyciel
        { 
            get
            { 
                return _tworzyciel;
            }
        
            private set
            {
                if (Equals(_tworzyciel, value))
                {
                    return;
                }
        
                _tworzyciel = value;
                OnPropertyChanged(() => Tworzyciel);
            }
        }

        /// <summary>
        /// Overrides the base save hook and returns the store's result, so a false from
        /// AktualizujUstawieniaAktualnegoProfilu reaches the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Only the Ustawienia object is serialized and stored; the selection properties live
            // outside it, so they are not saved.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SelloUstawieniaGeneeowaniaOpisuZawartosci, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
