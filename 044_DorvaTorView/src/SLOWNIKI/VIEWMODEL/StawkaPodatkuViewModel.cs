/*
 * Holds one tax rate for a dialog that either shows it read-only or lets it be saved. The view
 * model starts in preview mode. PrzedZapisem succeeds and sets CzyZapisana only when preview mode
 * is off.
 */
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class StawkaPodatkuViewModel : UstawieniaViewModelBase
    {
        private bool _czyPodglad;
        private StawkaPodatku _stawka;
        private bool _czyZapisana;

        public StawkaPodatkuViewModel()
        {
            Inicjalizacja();
        }
        public StawkaPodatkuViewModel(StawkaPodatku stawka, bool czyPodglad)
        {
            Inicjalizacja();

            CzyPodglad = czyPodglad;
            Stawka = stawka;
        }

        /// <summary>
        /// Switches preview on before the constructor applies czyPodglad, so the parameterless
        /// constructor leaves the dialog read-only.
        /// </summary>
        private void Inicjalizacja()
        {
            CzyPodglad = true;
        }

        public bool CzyPodglad
        {
            get
            {
                return _czyPodglad;
            }
            set
            {
                if (_czyPodglad == value) return;
                _czyPodglad = value;
                OnPropertyChanged(nameof(CzyPodglad));
            }
        }

        public StawkaPodatku Stawka
        {
            get
            {
                return _stawka;
            }
            set
            {
                if (object.Equals(_stawka, value)) return;
                _stawka = value;
                OnPropertyChanged(nameof(Stawka));
            }
        }

        public bool CzyZapisana
        {
            get
            {
                return _czyZapisana;
            }
            set
            {
                if (_czyZapisana == value) return;
                _czyZapisana = value;
                OnPropertyChanged(nameof(CzyZapisana));
            }
        }

        /// <summary>
        /// Outside preview it marks the rate as saved and returns true. In preview it returns
        /// false, and CzyZapisana keeps its previous value.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!CzyPodglad)
            {
                CzyZapisana = true;
                return true;
            }
            return false;
        }
    }
}
