/*
 * Holds a Geis courier pickup order for a form, together with messages to display and the
 * distribution channels to choose from.
 */
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEW;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
    public class ZamowienieKurieraGeisViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Messages shown with the order, taken from the constructor argument.
        /// </summary>
        private string _Komunikaty;
        private ZamowienieKurieraGeis _Zamowienie;
        private ObservableCollection<KanalDystrybucjiGeis> _DostepneKanalyDystrybucji;

        /// <summary>
        /// Without an order, Zamowienie and Komunikaty stay null and the channel list is empty, so
        /// the form offers no channel.
        /// </summary>
        public ZamowienieKurieraGeisViewModel()
        {
            this.Inicjalizacja();
        }
        /// <summary>
        /// Used when an order is shown together with messages; every KanalDystrybucjiGeis value is
        /// offered as a choice.
        /// </summary>
        public ZamowienieKurieraGeisViewModel(ZamowienieKurieraGeis zamowienie, string komunikaty)
        {
            this.Zamowienie = zamowienie;
            this.Komunikaty = komunikaty;
            this.DostepneKanalyDystrybucji = System.Enum.GetValues(typeof(KanalDystrybucjiGeis)).Cast<KanalDystrybucjiGeis>().ToList().ToObservableCollection();

        }

        private void Inicjalizacja()
        {
            this.DostepneKanalyDystrybucji = new ObservableCollection<KanalDystrybucjiGeis>();
        }

        public string Komunikaty
        {
            get => _Komunikaty;
            set
            {
                // Ordinal comparison means a change of letter case alone still notifies the view.
                if (string.Equals(_Komunikaty, value, System.StringComparison.Ordinal))
                    return;
                this._Komunikaty = value;
                RaisePropertyChanged(nameof(Komunikaty));
            }
        }
        public ZamowienieKurieraGeis Zamowienie
        {
            get => _Zamowienie;
            set
            {
                if (object.Equals(_Zamowienie, value))
                    return;
                this._Zamowienie = value;
                RaisePropertyChanged(nameof(Zamowienie));
            }
        }
        public ObservableCollection<KanalDystrybucjiGeis> DostepneKanalyDystrybucji
        {
            get => _DostepneKanalyDystrybucji;
            set
            {
                if (object.Equals(_DostepneKanalyDystrybucji, value))
                    return;
                this._DostepneKanalyDystrybucji = value;
                RaisePropertyChanged(nameof(DostepneKanalyDystrybucji));
            }
        }

        /// <summary>
        /// Returns true without writing anything to storage.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
