/*
 * Holds one pairing of an operator with a printer name as two strings. Both setters pass their
 * backing field by ref to the ZmienWartoscJesliRozna extension. The class is Serializable and
 * exposes PropertyChanged for change notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    [Serializable]
    public class OperatorNaDrukarke : INotifyPropertyChanged
    {
        private string _operator;
        private string _drukarka;


        #region Publiczne właściwości
        /// <summary>
        /// Operator
        /// </summary>
        public string Operator
        {
            get => _operator;
            set => this.ZmienWartoscJesliRozna(ref _operator, value);
        }

        /// <summary>
        /// Drukarka przypisana do operatora
        /// </summary>
        public string Drukarka
        {
            get => _drukarka;
            set => this.ZmienWartoscJesliRozna(ref _drukarka, value);
        }
        #endregion

        #region INotifyPropertyChanged, implementacja

        /// <summary>
        /// The event's backing field is excluded from binary serialization, so subscribers are not
        /// serialized along with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion //INotifyPropertyChanged, implementacja
    }
}
