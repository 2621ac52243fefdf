namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
    using System;
    using System.ComponentModel;
    /// <summary>
    /// Zastrzeżenie doręczenia TBA
    /// </summary>
    [Serializable()]
    public class ZastrzezenieDoreczeniaTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Do godziny
        /// </summary>
        private Model.PRZEWOZNIK.TBA.ENUMS.ZastrzezenieDoreczeniaDoGodzTba doGodziny;

        /// <summary>
        /// Na dzień
        /// </summary>
        private Model.PRZEWOZNIK.TBA.ENUMS.ZastrzezenieDoreczeniaNaDzienTba naDzien;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZastrzezenieDoreczeniaTba"/> class.
        /// </summary>
        public ZastrzezenieDoreczeniaTba()
        {
            // Both restrictions start at Brak, so a new restriction object carries neither a time
            // nor a day limit until one is chosen.
            this.DoGodziny = ZastrzezenieDoreczeniaDoGodzTba.Brak;
            this.NaDzien = ZastrzezenieDoreczeniaNaDzienTba.Brak;
        }

        #region INotifyPropertyChanged

        /// <inheritdoc/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Właściwości

        /// <summary>
        /// Gets or sets  Do godziny
        /// <see cref="doGodziny"/>
        /// Do godziny
        /// </summary>
        public Model.PRZEWOZNIK.TBA.ENUMS.ZastrzezenieDoreczeniaDoGodzTba DoGodziny
        {
            get
            {
                return this.doGodziny;
            }

            set
            {
                // Equal enum values return early. Undefined numeric values are stored without a
                // range check.
                if (this.doGodziny == value)
                {
                    return;
                }

                this.doGodziny = value;
                this.OnPropertyChanged(ArgumentyZmian.DoGodziny);
            }
        }

        /// <summary>
        /// Gets or sets  Na dzień
        /// <see cref="naDzien"/>
        /// Na dzień
        /// </summary>
        public Model.PRZEWOZNIK.TBA.ENUMS.ZastrzezenieDoreczeniaNaDzienTba NaDzien
        {
            get
            {
                return this.naDzien;
            }

            set
            {
                if (this.naDzien == value)
                {
                    return;
                }

                this.naDzien = value;
                this.OnPropertyChanged(ArgumentyZmian.NaDzien);
            }
        }

        #endregion

        /// <summary>
        /// Metoda onPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local so the null check and the call see the same
            // delegate.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
