/*
 * Holds the WstawiajNumer flag and two column names, KolumnaIdSprzedawcy and KolumnaIdTransakcji,
 * raising PropertyChanged through ArgumentyZmian whenever one of them actually changes. There is
 * no explicit constructor, so a new object starts with the flag false and both names null.
 */
using System;
using DorvaTor.Model.Etykietator.KONSTRUKCJA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWstawianiaDoAllegroEtykietator: System.ComponentModel.INotifyPropertyChanged
    {
        bool _WstawiajNumer;
        string _KolumnaIdSprzedawcy;
        string _KolumnaIdTransakcji;
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Wysłanie powiadomienia o zmianie wartości właściwości
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia</param>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        =>
            PropertyChanged?.Invoke(this, eventArgs);


        
        


        public bool WstawiajNumer
        {
            get => this._WstawiajNumer;
            set
            {
                if (this._WstawiajNumer == value)
                    return;

                this._WstawiajNumer = value;
                this.NotifyPropertyChanged(ArgumentyZmian.WstawiajNumer);
            }
        }

        public string KolumnaIdSprzedawcy
        {
            get => this._KolumnaIdSprzedawcy;
            set
            {
                // Ordinal comparison, so "Id" and "ID" count as different and notify, while
                // assigning null over null is ignored.
                if (string.Equals(this._KolumnaIdSprzedawcy, value, StringComparison.Ordinal))
                    return;

                this._KolumnaIdSprzedawcy = value;
                this.NotifyPropertyChanged(ArgumentyZmian.KolumnaIdSprzedawcy);
            }
        }

        public string KolumnaIdTransakcji
        {
            get => this._KolumnaIdTransakcji;
            set
            {
                // Same rule as KolumnaIdSprzedawcy. The two column names are checked and notified
                // independently, so changing both raises two events.
                if (string.Equals(this._KolumnaIdTransakcji, value, StringComparison.Ordinal))
                    return;

                this._KolumnaIdTransakcji = value;
                this.NotifyPropertyChanged(ArgumentyZmian.KolumnaIdTransakcji);
            }
        }



    }

}
