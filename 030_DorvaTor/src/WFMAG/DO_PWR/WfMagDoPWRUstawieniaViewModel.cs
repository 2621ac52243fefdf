/*
 * View model for the PWR export settings screen. Its constructor loads the saved settings through
 * Odczytaj and lists every value of two enums as observable collections, which serve as the choice
 * lists for return address and parcel type. When the base class calls PrzedZapisem, it writes the
 * settings back through Zapisz. The property setters ignore values equal to the current one and
 * otherwise raise a change notification.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Linq;

namespace DorvaTor.WFMAG.DO_PWR
{
    public class WfMagDoPWRUstawieniaViewModel : UstawieniaViewModelBase
    {
        #region Fields

        private WfMagDoPWRUstawienia ustawienia;
        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.AdresDoZwrotuPWR> dostepneRodzajeAdresuZwrotu;
        private System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR> dostepneTypyPaczek;

        #endregion

        #region Constructors

        public WfMagDoPWRUstawieniaViewModel()
        {
            // Creates empty collections first, so the properties are never null before they are
            // filled below.
            Inicjalizacja();

            Ustawienia = WfMagDoPWRUstawienia.Odczytaj();

            // Enum.GetValues lists every defined value in ascending order of its underlying value.
            // Assigning a new collection instance raises PropertyChanged, so bound lists get the
            // filled version.
            DostepneRodzajeAdresuZwrotu = CollectionExtension.ToObservableCollection(Enum.GetValues(typeof(AdresDoZwrotuPWR)).Cast<AdresDoZwrotuPWR>().ToList());
            DostepneTypyPaczek = CollectionExtension.ToObservableCollection(Enum.GetValues(typeof(TypPaczkiPWR)).Cast<TypPaczkiPWR>().ToList());

        }
        
        #endregion

        #region Metody 

        private void Inicjalizacja()
        {
            DostepneRodzajeAdresuZwrotu = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.AdresDoZwrotuPWR>();
            DostepneTypyPaczek = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter returns early on an equal value, so reassigning the same instance raises no
        /// notification.
        /// </summary>
        public WfMagDoPWRUstawienia Ustawienia { get => ustawienia; set { if (object.Equals(ustawienia, value)) { return; } ustawienia = value; OnPropertyChanged(() => Ustawienia); } }
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.AdresDoZwrotuPWR> DostepneRodzajeAdresuZwrotu { get => dostepneRodzajeAdresuZwrotu; set { if (object.Equals(dostepneRodzajeAdresuZwrotu, value)) { return; } dostepneRodzajeAdresuZwrotu = value; OnPropertyChanged(() => DostepneRodzajeAdresuZwrotu); } }
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR> DostepneTypyPaczek { get => dostepneTypyPaczek; set { if (object.Equals(dostepneTypyPaczek, value)) { return; } dostepneTypyPaczek = value; OnPropertyChanged(() => DostepneTypyPaczek); } }

        #endregion Properties

        #region UstawieniaViewModelBase

        /// <summary>
        /// Writes the current settings to storage and always reports true, as no outcome of Zapisz
        /// is checked.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();

            return true;
        }


        #endregion
    }
}
