/*
 * Offers a list of strings to choose from, together with a hint text. PrzedZapisem accepts only a
 * non-blank WybranaWartosc and records that by setting CzyWybrana. The choice is not checked
 * against ListaWartosci, so any non-blank value bound into WybranaWartosc passes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WybierzWartoscViewModel : UstawieniaViewModelBase
    {
        public WybierzWartoscViewModel()
        {
            // Ensures ListaWartosci is never null and CzyWybrana starts false.
            Inicjalizacja();
        }

        public WybierzWartoscViewModel(string podpowiedz, List<string> listaWartosci)
        {
            // Runs first, so the empty list it creates is then replaced by a copy of
            // listaWartosci. A null list throws on the following line.
            Inicjalizacja();
            DaneDodatkowe = podpowiedz;
            // The caller's list is copied, so later changes to that list are not seen here.
            ListaWartosci = new ObservableCollection<string>(listaWartosci);
        }

        private void Inicjalizacja()
        {
            ListaWartosci = new ObservableCollection<string>();

            CzyWybrana = false;
        }

        #region Properties

        private string _daneDodatkowe;

        public string DaneDodatkowe
        {
            get { return _daneDodatkowe; }

            set
            {
                if (string.Equals(_daneDodatkowe, value))
                {
                    return;
                }

                _daneDodatkowe = value;
                RaisePropertyChanged(ArgumentyZmian.DaneDodatkowe);
            }
        }

        private ObservableCollection<string> _listaWartosci;

        public ObservableCollection<string> ListaWartosci
        {
            get { return _listaWartosci; }

            set
            {
                if (Equals(_listaWartosci, value))
                {
                    return;
                }

                _listaWartosci = value;
                RaisePropertyChanged(ArgumentyZmian.ListaWartosci);
            }
        }

        private string _wybranaWartosc;

        public string WybranaWartosc
        {
            get { return _wybranaWartosc; }

            set
            {
                if (string.Equals(_wybranaWartosc, value))
                {
                    return;
                }

                _wybranaWartosc = value;
                RaisePropertyChanged(ArgumentyZmian.WybranaWartosc);
            }
        }

        private bool _czyWybrana;

        public bool CzyWybrana
        {
            get { return _czyWybrana; }

            set
            {
                if (_czyWybrana == value)
                {
                    return;
                }

                _czyWybrana = value;
                RaisePropertyChanged(ArgumentyZmian.CzyWybrana);
            }
        }

        #endregion

        /// <summary>
        /// Returns false without setting any message. CzyWybrana is set to true here and nothing in
        /// this class sets it back, so once a save passes it stays true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (!string.IsNullOrWhiteSpace(WybranaWartosc))
            {
                CzyWybrana = true;
                return true;
            }

            return false;
        }

    }
}
