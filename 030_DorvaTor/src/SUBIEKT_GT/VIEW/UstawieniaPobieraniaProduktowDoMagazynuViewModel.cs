/*
 * Edits and saves the settings for fetching products into a Subiekt GT warehouse. The constructor
 * loads the saved settings from their file and offers every value of the RodzajTowaruSubiektGt
 * enum for selection. Before saving, PrzedZapisem requires at least one product type to be chosen;
 * if none is chosen, it shows an error box and writes nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{

    [Serializable]

    public class UstawieniaPobieraniaProduktowDoMagazynuViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// Used only to report a failed check in PrzedZapisem.
        /// </summary>
        private IMessageBoxService _messageService;

        private UstawieniaPobieraniaProduktowDoMagazynuSubiektGt _ustawienia;

        private ObservableCollection<RodzajTowaruSubiektGt> _dostepneRodzajeTowarow;

        public UstawieniaPobieraniaProduktowDoMagazynuViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _messageService = messageService;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaPobieraniaProduktowDoMagazynuSubiektGt>(UstawieniaPobieraniaProduktowDoMagazynuSubiektGt.NAZWA_PLIKU);
            // The full list of product types comes from the enum itself, so the saved settings do
            // not filter it.
            DostepneRodzajeTowarow = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.SUBIEKT_GT.ENUMS.RodzajTowaruSubiektGt>();
        }

        public UstawieniaPobieraniaProduktowDoMagazynuSubiektGt Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Setting the same settings object again raises no PropertyChanged event.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<RodzajTowaruSubiektGt> DostepneRodzajeTowarow
        {
            get
            {
                return _dostepneRodzajeTowarow;
            }
            set
            {
                if (object.Equals(_dostepneRodzajeTowarow, value))
                {
                    return;
                }
                _dostepneRodzajeTowarow = value;
                OnPropertyChanged(() => DostepneRodzajeTowarow);
            }
        }

        public override bool PrzedZapisem()
        {
            // An empty PobieraneRodzajeTowaru fails the check: the method shows the message,
            // returns false and does not call DoPliku.
            if (!Enumerable.Any(Ustawienia.PobieraneRodzajeTowaru))
            {
                _messageService.Show("Wybierz przynajmniej jeden rodzaj pobieranego towaru", "Produkty", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // Reached only when at least one product type is selected.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
