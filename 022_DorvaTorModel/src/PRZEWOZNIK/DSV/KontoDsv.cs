/*
 * Describes one DSV access account with its Login, Haslo and Szablon, plus the PodmiotDsv list in
 * Podmioty. Each instance gets a fresh GUID string as its Id at construction, and KontaDsv uses
 * that Id to look the account up and to mark the default. Every setter skips identical values and
 * otherwise raises PropertyChanged for that property.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    using MODEL = DorvaTor.ModelSTD.COMMON;
    using EXTMODEL = DorvaTor.ModelSTD.INTERFEJSY;

    [Serializable]
    public class KontoDsv : MODEL.KontoDostepoweBase, EXTMODEL.IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoDsv()
        {
            // Guid.ToString() gives the lowercase hyphenated form, which matters because
            // KontaDsv.SetDomyslne and GetDaneKonta compare Ids case-sensitively.
            base.Id = Guid.NewGuid().ToString();
            this.Podmioty = new List<PodmiotDsv>();
        }

        private string _login;
        public string Login
        {
            get => this._login;
            set
            {
                if (string.Equals(this._login, value))
                    return;

                this._login = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        private string _haslo;
        public string Haslo
        {
            get => this._haslo;
            set
            {
                if (string.Equals(this._haslo, value))
                    return;

                this._haslo = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        private List<PodmiotDsv> _podmioty;
        public List<PodmiotDsv> Podmioty
        {
            get => this._podmioty;
            set
            {
                // The setter compares by reference, so editing the current list in place raises no
                // notification.
                if (object.Equals(this._podmioty, value))
                    return;

                this._podmioty = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Podmioty)));
            }
        }

        private string _szablon;
        public string Szablon
        {
            get => this._szablon;
            set
            {
                if (string.Equals(this._szablon, value))
                    return;

                this._szablon = value;
                this.OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Szablon)));
            }
        }
        /// <summary>
        /// The handler field is excluded from binary serialization, so subscribers are not
        /// serialized with the account.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
