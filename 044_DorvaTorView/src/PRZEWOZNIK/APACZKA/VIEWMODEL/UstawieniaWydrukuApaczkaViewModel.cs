/*
 * View model for Apaczka print settings. The constructor loads the stored settings with
 * UstawieniaWydrukuApaczka.Odczytaj and fills the printer list from
 * DrukarkiService.GetZainstalowaneZPustym. Both are exposed as notifying properties for binding.
 * PrzedZapisem, an override from the base class, writes the settings through Zapisz and always
 * returns true.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using DorvaTor.Model.APACZKA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;


namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL
{
    using System;
    [Serializable]
    public class UstawieniaWydrukuApaczkaViewModel : UstawieniaViewModelBase
    {
        #region Constructors
        public UstawieniaWydrukuApaczkaViewModel()
        {
            this.Ustawienia = UstawieniaWydrukuApaczka.Odczytaj();

            ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }
        #endregion

        #region Private properties
        private Model.APACZKA.UstawieniaWydrukuApaczka _Ustawienia;
        private ObservableCollection<string> _ZaintalowaneDrukarki;
        #endregion

        #region Public properties
        public Model.APACZKA.UstawieniaWydrukuApaczka Ustawienia
        {
            get
            {
                return this._Ustawienia;
            }

            set
            {
                // A value that Equals the current one is ignored, so reassigning the same object
                // raises no PropertyChanged.
                if (Equals(this._Ustawienia, value))
                {
                    return;
                }

                this._Ustawienia = value;
                this.RaisePropertyChanged();
            }
        }

        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get
            {
                return this._ZaintalowaneDrukarki;
            }

            set
            {
                if (Equals(this._ZaintalowaneDrukarki, value))
                {
                    return;
                }

                this._ZaintalowaneDrukarki = value;
                this.RaisePropertyChanged();
            }
        }
        #endregion

        #region Public methods
        public override bool PrzedZapisem()
        {
            // Saves whatever object Ustawienia currently holds, including edits made through
            // bindings to its properties. Returning true does not depend on the outcome of Zapisz.
            this.Ustawienia.Zapisz();
            return true;
        }
        #endregion
    }
}
