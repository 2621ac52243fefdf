/*
 * Wraps one AtrybutBase for display and editing, exposing its name, an error flag and an error
 * message as properties that raise PropertyChanged only when their value changes. ZapiszOperacje
 * replaces the wrapped attribute's operation list with the operations taken from the displayed
 * list and then calls Walidacja. Walidacja checks that the chain ends in the requested attribute
 * kind and sets CzyBlad and KomunikatBledu to match.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// Atrybut do wyświetlenia.
    /// </summary>
    [Serializable]
    public class AtrybutDoWyswietlenia : INotifyPropertyChanged
    {
        public AtrybutDoWyswietlenia(AtrybutBase atrybut)
        {
            this.Atrybut = atrybut;
            // A null atrybut throws NullReferenceException here. Opis is taken once from GetNazwa,
            // so assigning another Atrybut later does not refresh it.
            this.Opis = atrybut.GetNazwa();
        }
      
        #region Atrybut

        /// <summary>
        /// Właściwy atrybut.
        /// </summary>
        AtrybutBase _atrybut;

        /// <summary>
        /// Właściwy atrybut.
        /// </summary>
        public AtrybutBase Atrybut
        {
            get { return this._atrybut; }
            set
            {
                // object.Equals handles null on either side and falls back to reference equality
                // unless the attribute type overrides Equals, so assigning the same instance again
                // raises nothing.
                if (!object.Equals(_atrybut, value))
                {
                    this._atrybut = value;
                   OnPropertyChanged(new PropertyChangedEventArgs(nameof(Atrybut)));
                }
            }
        }

        #endregion


        #region Opis

        string _opis;

        public string Opis
        {
            get { return this._opis; }
            set
            {
                if (!string.Equals(_opis, value))
                {
                    this._opis = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
                }
            }
        }

        #endregion

        #region CzyBlad

        bool _czyBlad;

        public bool CzyBlad
        {
            get { return this._czyBlad; }
            set
            {
                if (_czyBlad != value)
                {
                    this._czyBlad = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyBlad)));

                }
            }
        }

        #endregion

        #region KomunikatBledu

        string _komunikatBledu;
        public string KomunikatBledu
        {
            get { return this._komunikatBledu; }
            set
            {
                if (!string.Equals(_komunikatBledu, value))
                {
                    this._komunikatBledu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KomunikatBledu)));
                }
            }
        }

        #endregion

        public override string ToString()
        {
            return this.Opis;
        }

        /// <summary>
        /// Wprowadza listę operacji z listy wyśwetlanej na listę właściwą.
        /// </summary>
        /// <param name="operacjeWyswietlane"></param>
        public void ZapiszOperacje(ObservableCollection<OperacjaNaAtrybucieDoWyswietlenia> operacjeWyswietlane, RodzajAtrybutu docelowyRodzajAtrybutu)
        {
            // Builds a new list from the displayed wrappers in their current order, so the last
            // row shown becomes the operation Walidacja checks. The attribute's previous list
            // instance is replaced, not edited.
            this.Atrybut.Operacje = operacjeWyswietlane.Select(x => x.Operacja).ToList();
            Walidacja(docelowyRodzajAtrybutu);
        }

        /// <summary>
        /// Walidacja operacji
        /// </summary>
        /// <param name="docelowyRodzaj"></param>
        public void Walidacja(RodzajAtrybutu docelowyRodzaj)
        {
            // The error state is cleared first so that a problem found by an earlier call does not
            // survive once the operations have been corrected.
            this.CzyBlad = false;
            this.KomunikatBledu = string.Empty;
            OperacjaNaAtrybucieBase ostatniaOp = this.Atrybut.Operacje.LastOrDefault();
            if (ostatniaOp != null)
            {
                // Only the output kind of the last operation is compared, and OperacjaZ of each
                // step is not checked here. For example, a chain ending in the add-integer
                // operation outputs LiczbaCalkowita and passes when docelowyRodzaj is
                // LiczbaCalkowita, whatever the attribute's own Rodzaj.
                if (ostatniaOp.OperacjaDo != docelowyRodzaj)
                {
                    this.CzyBlad = true;
                    this.KomunikatBledu = "Niezgodny końcowy rodzaj atrybutu";
                }
            }
            else if (Atrybut.Rodzaj != docelowyRodzaj)
            {
                // With no operations the value reaches the target unchanged, so the attribute's
                // own Rodzaj must already match.
                this.CzyBlad = true;
                this.KomunikatBledu = "Niezgodny końcowy rodzaj atrybutu";
            }
        }

        #region NotificationProperty

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
