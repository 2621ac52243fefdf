/*
 * Keeps the RozpoznanieTypuPaczkiZRozmiaru flag and a
 * UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat object, and supplies the file name they
 * are saved under through IUstawienieZapisywalneDoPliku. Each setter ignores an unchanged value,
 * stores the new one and then raises PropertyChanged with the matching argument object from
 * ArgumentyZmian.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONSTRUKCJA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKA.INPOST_SHIPX
{
    [Serializable]
    public class UstawieniaInpostPaczkomatyEtykietator : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "etykieta_inpost_shipx_paczkomaty_ustawienia.xml";

        public UstawieniaInpostPaczkomatyEtykietator()
        {
            // Assigned through the setter so a new object never holds null here; no handler can be
            // attached yet, so the notification reaches nobody.
            MaksymalneWymiaryGabarytow = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat();
        }

        bool _RozpoznanieTypuPaczkiZRozmiaru;
        public bool RozpoznanieTypuPaczkiZRozmiaru
        {
            get => this._RozpoznanieTypuPaczkiZRozmiaru;
            set
            {
                if (this._RozpoznanieTypuPaczkiZRozmiaru == value)
                    return;

                this._RozpoznanieTypuPaczkiZRozmiaru = value;
                this.NotifyPropertyChanged(ArgumentyZmian.RozpoznanieTypuPaczkiZRozmiaru);
            }
        }

        UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat _MaksymalneWymiaryGabarytow;
        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat MaksymalneWymiaryGabarytow
        {
            get => this._MaksymalneWymiaryGabarytow;
            set
            {
                // object.Equals is true for the same instance or two nulls and otherwise defers to
                // the stored object's Equals, so replacing the object with null still notifies.
                if (Equals(this._MaksymalneWymiaryGabarytow, value))
                    return;

                this._MaksymalneWymiaryGabarytow = value;
                this.NotifyPropertyChanged(ArgumentyZmian.MaksymalneWymiaryGabarytow);
            }
        }

        public string GetNazwaPliku() => NAZWA_PLIKU;

        #region wykonanie
        /// <summary>
        /// Targets the generated delegate field, so binary serialization of this [Serializable]
        /// object skips the subscribed handlers.
        /// </summary>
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
