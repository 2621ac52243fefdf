/*
 * Shows a settings editor whose view model loads the stored settings and fills two pick lists. One
 * list holds every distribution channel value, the other the list of codes passed in by the
 * caller. Each property raises a change notification only when it gets a different object.
 * PrzedZapisem writes the settings back.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.DO_GEIS
{
    /// <summary>
    /// Logika interakcji dla klasy SelloDoGeisUstawieniaView.xaml
    /// </summary>
    public partial class SelloDoGeisUstawieniaView
    {
        public SelloDoGeisUstawieniaView(List<string> listaKodowJednManipulacyjnych)
        {
            InitializeComponent();

            DataContext = new SelloDoGeisUstawieniaViewModel(listaKodowJednManipulacyjnych);
        }


    }

    class SelloDoGeisUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SelloDoGeisUstawienia _ustawienia;
        private System.Collections.ObjectModel.ObservableCollection<KanalDystrybucjiGeis> _dostepneKanalyDystrybucji;
        private System.Collections.ObjectModel.ObservableCollection<string> _dostepneKodyJednManipulacyjnych;

        /// <summary>
        /// Leaves Ustawienia null and both lists empty. Only the list-taking constructor loads the
        /// settings.
        /// </summary>
        public SelloDoGeisUstawieniaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Inicjalizacja runs first so both lists exist. The assignments below then replace them
        /// with filled collections, and each assignment raises its own change notification.
        /// </summary>
        public SelloDoGeisUstawieniaViewModel(List<string> listaKodowJednManipulacyjnych)
        {
            Inicjalizacja();

            Ustawienia = SelloDoGeisUstawienia.Odczytaj();
            // Lists every KanalDystrybucjiGeis value, in the order that Enum.GetValues returns
            // them.
            DostepneKanalyDystrybucji = Enum.GetValues(typeof(KanalDystrybucjiGeis)).Cast<KanalDystrybucjiGeis>().ToList().ToObservableCollection();
            DostepneKodyJednManipulacyjnych = listaKodowJednManipulacyjnych.ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            DostepneKanalyDystrybucji = new System.Collections.ObjectModel.ObservableCollection<KanalDystrybucjiGeis>();
            DostepneKodyJednManipulacyjnych = new System.Collections.ObjectModel.ObservableCollection<string>();
        }

        #region Polaczenia View

        public SelloDoGeisUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                // Assigning the same object again, or null over null, raises no notification.
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<KanalDystrybucjiGeis> DostepneKanalyDystrybucji
        {
            get
            {
                return _dostepneKanalyDystrybucji;
            }

            set
            {
                if (object.Equals(_dostepneKanalyDystrybucji, value))
                    return;

                _dostepneKanalyDystrybucji = value;
                RaisePropertyChanged(nameof(DostepneKanalyDystrybucji));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> DostepneKodyJednManipulacyjnych
        {
            get
            {
                return _dostepneKodyJednManipulacyjnych;
            }

            set
            {
                if (object.Equals(_dostepneKodyJednManipulacyjnych, value))
                    return;

                _dostepneKodyJednManipulacyjnych = value;
                RaisePropertyChanged(nameof(DostepneKodyJednManipulacyjnych));
            }
        }
        #endregion



        /// <summary>
        /// Writes the current settings and always reports success. It relies on Ustawienia having
        /// been loaded by the list-taking constructor.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
