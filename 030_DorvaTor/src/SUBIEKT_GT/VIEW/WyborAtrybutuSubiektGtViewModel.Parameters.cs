/*
 * Holds the settings object and the list of comparison kinds, each as a property that raises
 * change notifications. Setting either property to a value equal to the current one raises
 * nothing. Replacing Ustawienia also re-announces both command properties, so bound controls read
 * the commands again against the new settings.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class WyborAtrybutuSubiektGtViewModel
    {
        private WyborAtrybutuSubiektGtUstawienia _Ustawienia;

        /// <summary>
        /// Filled once in the constructor with every value of the comparison enum.
        /// </summary>
        private ObservableCollection<RodzajPorownaniaAtrybutuSubiektGt> _DostepneRodzajePorownania;

        /// <summary>
        /// Pobiera lub ustawia ustawienia wyboru atrybutów
        /// </summary>
        public WyborAtrybutuSubiektGtUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // object.Equals is true for the same reference, for two nulls, or when the type's
                // Equals matches, and in that case no notification is raised.
                if (object.Equals(_Ustawienia, value))
                    return;
                _Ustawienia = value;
                // The command getters build new RelayCommand instances, so raising these names
                // makes bindings fetch commands that act on the new settings.
                NotifyPropertyChanged(ArgumentyZmian.UstawAtrybuty);
                NotifyPropertyChanged(ArgumentyZmian.UstawAtrybutyWarunkowe);
                NotifyPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        /// <summary>
        /// Pobiera listę dostępnych rodzajów porównania atrybutu
        /// </summary>
        public ObservableCollection<RodzajPorownaniaAtrybutuSubiektGt> DostepneRodzajePorownania
        {
            get { return _DostepneRodzajePorownania; }
            set
            {
                if (object.Equals(_DostepneRodzajePorownania, value))
                    return;
                _DostepneRodzajePorownania = value;
                NotifyPropertyChanged(ArgumentyZmian.DostepneRodzajePorownania);
            }
        }

    }
}
