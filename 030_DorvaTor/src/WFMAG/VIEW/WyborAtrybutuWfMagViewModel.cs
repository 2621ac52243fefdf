/*
 * Edits one WyborAtrybutuWfMagUstawienia: the attributes to pick, the attributes that act as
 * conditions for picking, and the comparison kinds offered to the view. UstawieniaWyboruAtrybutu
 * in the base class normally hands it a cloned settings object and reads Ustawienia back once the
 * dialog is saved. Both commands send their list through KonfiguracjaAtrybutowDokumentow and
 * overwrite it with the result.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.WFMAG.VIEW
{
    public class WyborAtrybutuWfMagViewModel : UstawieniaWfMagViewModelBase
    {
        /// <summary>
        /// The kind comes from the caller and applies only to the main attribute list; the
        /// conditional list always uses Tekst.
        /// </summary>
        private readonly RodzajAtrybutu _rodzajAtrybutu;

        #region Konstruktor

        public WyborAtrybutuWfMagViewModel(IWindowService windowService, IMessageBoxService messageService, WyborAtrybutuWfMagUstawienia ustawienia, RodzajAtrybutu rodzajAtrybutu)
            : base(windowService, messageService)
        {
            Ustawienia = ustawienia;
            _rodzajAtrybutu = rodzajAtrybutu;
            // The comparison choices are built once, from the RodzajPorownaniaAtrybutuWfMag
            // values.
            DostepneRodzajePorownania = EnumExtension.GetObservableCollection<RodzajPorownaniaAtrybutuWfMag>();
        }

        #endregion

        #region Pola

        private WyborAtrybutuWfMagUstawienia _ustawienia;
        public WyborAtrybutuWfMagUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // The two command properties are announced as well, so bindings fetch them again
                // when a different settings object is assigned.
                OnPropertyChanged(nameof(UstawAtrybuty));
                OnPropertyChanged(nameof(UstawAtrybutyWarunkowe));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<RodzajPorownaniaAtrybutuWfMag> _dostepneRodzajePorownania;
        public ObservableCollection<RodzajPorownaniaAtrybutuWfMag> DostepneRodzajePorownania
        {
            get { return _dostepneRodzajePorownania; }
            set
            {
                if (Equals(_dostepneRodzajePorownania, value))
                    return;

                _dostepneRodzajePorownania = value;
                OnPropertyChanged(nameof(DostepneRodzajePorownania));
            }
        }

        #endregion

        #region Komendy

        public ICommand UstawAtrybuty
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // If the dialog is cancelled, the same list instance is assigned back.
                    Ustawienia.Atrybuty = KonfiguracjaAtrybutowDokumentow(Ustawienia.Atrybuty, _rodzajAtrybutu);
                }, () =>
                {
                    return true;
                });
            }
        }

        public ICommand UstawAtrybutyWarunkowe
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Condition attributes are always set up as text attributes, whatever kind was
                    // given to the constructor.
                    Ustawienia.WybierajGdyAtrybuty = KonfiguracjaAtrybutowDokumentow(Ustawienia.WybierajGdyAtrybuty, RodzajAtrybutu.Tekst);
                }, () =>
                {
                    return true;
                });
            }
        }

        #endregion Komendy

        #region Metody

        /// <summary>
        /// Nothing is saved here, because the caller reads Ustawienia and keeps it itself.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }

        #endregion
    }
}
