/*
 * Parcel-locker label settings: a flag for recognizing the parcel type from its size and a set of
 * maximum dimension definitions, raising PropertyChanged when either changes. The constructor
 * fills in the dimensions, and GetNazwaPliku returns the XML file name held in a shared static
 * field.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.Annotations;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKA.INPOST_SHIPX
{
    [Serializable]
    public class UstawieniaInpostAllegroPaczkomatyEtykietator : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This field is public, static and writable, so reassigning it changes the name
        /// GetNazwaPliku returns for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "etykieta_inpost_shipx_allegro_paczkomaty_ustawienia.xml";

        private bool _rozpoznanieTypuPaczkiZRozmiaru = false;
        public bool RozpoznanieTypuPaczkiZRozmiaru
        {
            get { return _rozpoznanieTypuPaczkiZRozmiaru; }
            set
            {
                // The comparison is by value, so setting the same flag again raises no event.
                if (_rozpoznanieTypuPaczkiZRozmiaru != value)
                {
                    _rozpoznanieTypuPaczkiZRozmiaru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozpoznanieTypuPaczkiZRozmiaru)));
                }
            }
        }
        private UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat _maksymalneWymiaryGabarytow;
        public UstawieniaInpostAllegroPaczkomatyEtykietator()
        {
            MaksymalneWymiaryGabarytow = new UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat();
        }

        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat MaksymalneWymiaryGabarytow
        {
            get { return _maksymalneWymiaryGabarytow; }
            set
            {
                // Equal or same objects are ignored, while replacing a value with null is stored
                // and notified.
                if (Equals(_maksymalneWymiaryGabarytow, value))
                {
                    return;
                }
                _maksymalneWymiaryGabarytow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MaksymalneWymiaryGabarytow)));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Handlers stay out of serialization, which leaves a deserialized instance without
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local avoids a null call if the last handler unsubscribes between the
            // check and the invoke.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
