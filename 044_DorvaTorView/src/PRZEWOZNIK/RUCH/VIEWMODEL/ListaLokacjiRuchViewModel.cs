/*
 * Holds a list of locations to show and the one picked from it. The list is either empty, from the
 * parameterless constructor, or built from a supplied list through the ToObservableCollection
 * extension. Both properties raise a change notification only when the new value differs from the
 * current one. PrzedZapisem returns true only when a location is selected.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL
{
    public class ListaLokacjiRuchViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<LokacjaRuch> _wyswietloneLokacje;
        private LokacjaRuch _wybranaLokacja;


        public ListaLokacjiRuchViewModel()
        {
            this.Inicjalizacja();
        }
        public ListaLokacjiRuchViewModel(List<LokacjaRuch> lokacje)
        {
            this.WyswietloneLokacje = lokacje.ToObservableCollection<LokacjaRuch>();
        }

        private void Inicjalizacja()
        {
            this.WyswietloneLokacje = new ObservableCollection<LokacjaRuch>();
        }


        public ObservableCollection<LokacjaRuch> WyswietloneLokacje
        {
            get
            {
                return this._wyswietloneLokacje;
            }
            set
            {
                // The Equals guard skips the notification when the same collection is assigned
                // again.
                if (Equals(this._wyswietloneLokacje, value))
                {
                    return;
                }

                this._wyswietloneLokacje = value;
                this.RaisePropertyChanged(nameof(this.WyswietloneLokacje));
            }
        }
        public LokacjaRuch WybranaLokacja
        {
            get
            {
                return this._wybranaLokacja;
            }
            set
            {
                if (Equals(this._wybranaLokacja, value))
                {
                    return;
                }

                this._wybranaLokacja = value;
                this.RaisePropertyChanged(nameof(this.WybranaLokacja));
            }
        }



        /// <summary>
        /// Nothing is written here; the result depends only on whether WybranaLokacja has been set.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return this.WybranaLokacja != null;
        }
    }
}
