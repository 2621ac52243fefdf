/*
 * Holds the WyznaczajFormatZMaksymalnychParametrow flag and a MaksymalneWymiaryBiznesowa object,
 * and names its XML settings file for IUstawienieZapisywalneDoPliku. Both properties follow one
 * pattern: compare, store, then notify through NotifyPropertyChanged, which does nothing while
 * PropertyChanged has no subscribers.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONSTRUKCJA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKAk
{
    [Serializable]
    public class UstawieniaBiznesowa : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "UstawieniaBiznesowa.xml";

        public UstawieniaBiznesowa()
        {
            // Gives a new object a default MaksymalneWymiaryBiznesowa, so code reading
            // MaksymalneParametry right after construction does not meet null.
            MaksymalneParametry = new MaksymalneWymiaryBiznesowa();
        }

        bool _WyznaczajFormatZMaksymalnychParametrow;
        public bool WyznaczajFormatZMaksymalnychParametrow
        {
            get => this._WyznaczajFormatZMaksymalnychParametrow;
            set
            {
                if (this._WyznaczajFormatZMaksymalnychParametrow == value)
                    return;

                // The field is written before notifying, so a handler that reads
                // WyznaczajFormatZMaksymalnychParametrow already sees the new value.
                this._WyznaczajFormatZMaksymalnychParametrow = value;
                this.NotifyPropertyChanged(ArgumentyZmian.WyznaczajFormatZMaksymalnychParametrow);
            }
        }

        MaksymalneWymiaryBiznesowa _MaksymalneParametry;
        public MaksymalneWymiaryBiznesowa MaksymalneParametry
        {
            get => this._MaksymalneParametry;
            set
            {
                if (Equals(this._MaksymalneParametry, value))
                    return;

                this._MaksymalneParametry = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MaksymalneParametry);
            }
        }

        /// <summary>
        /// Reads the static, non-readonly NAZWA_PLIKU on each call, so reassigning that field
        /// changes the name every instance reports.
        /// </summary>
        public string GetNazwaPliku() => NAZWA_PLIKU;

        #region wykonanie
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Wysłanie powiadomienia o zmianie wartości właściwości
        /// </summary>
        /// <param name="eventArgs">Argumenty zdarzenia</param>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        =>
            PropertyChanged?.Invoke(this, eventArgs);
        #endregion wykonanie
    }

}
