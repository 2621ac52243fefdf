/*
 * Holds four Allegro-related text values as a serializable object that notifies listeners when one
 * of them changes. Each setter compares the new value with the stored one and returns early on a
 * match. Otherwise it stores the value and raises PropertyChanged through OnPropertyChanged, so a
 * binding sees one event per real change.
 */
namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class DaneAllegroPwr : INotifyPropertyChanged
    {
        private string idUzytkownikaAllegro;

        private string idTransakcjiAllegro;

        private string idSposobuDostawyAllegro;

        private string typPlatnosciAllegro;

        public DaneAllegroPwr()
        {
        }

        public string IdUzytkownikaAllegro
        {
            get => idUzytkownikaAllegro;
            set
            {
                // The static string.Equals compares ordinally and treats two nulls as equal, so
                // writing null over null raises nothing, while changing "abc" to "ABC" raises an
                // event.
                if (string.Equals(idUzytkownikaAllegro, value)) 
                    return;

                idUzytkownikaAllegro = value;
                OnPropertyChanged( jq.IdUzytkownikaAllegro );
            }
        }

        public string IdTransakcjiAllegro
        {
            get => idTransakcjiAllegro;
            set
            {
                if (string.Equals(idTransakcjiAllegro, value)) 
                    return;
                
                idTransakcjiAllegro = value;
                OnPropertyChanged( jq.IdTransakcjiAllegro );
            }
        }

        public string IdSposobuDostawyAllegro
        {
            get => idSposobuDostawyAllegro;
            set
            {
                if (string.Equals(idSposobuDostawyAllegro, value)) 
                    return;
                
                idSposobuDostawyAllegro = value;
                OnPropertyChanged( jq.IdSposobuDostawyAllegro );
            }
        }

        public string TypPlatnosciAllegro
        {
            get => typPlatnosciAllegro;
            set
            {
                if (string.Equals(typPlatnosciAllegro, value)) 
                    return;

                typPlatnosciAllegro = value;
                OnPropertyChanged( jq.TypPlatnosciAllegro );
            }
        }

        /// <summary>
        /// The attribute targets the delegate field the compiler generates, so subscribers are left
        /// out of serialization. After deserializing, the event is null, which the ?. in
        /// OnPropertyChanged tolerates.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( PropertyChangedEventArgs eventArgs )
        {
            PropertyChanged?.Invoke( this, eventArgs );
        }
    }
}
