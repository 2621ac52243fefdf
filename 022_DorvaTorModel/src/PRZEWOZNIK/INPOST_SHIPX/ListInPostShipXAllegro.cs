using System;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Lista wysyłkowa obsługujące paczki stworzone tylko na bazie platformy Allegro
    /// </summary>
    public abstract class ListInPostShipXAllegro : ListInPostShipX
    {
        #region Id transakcji Allegro
        // id platformy sprzedażowej (Allegro)
        /// <summary>
        /// Id transakcji z Allegro - tylko dla transakcji Allegro
        /// </summary>
        public string IdTransakcjiAllegro
        {
            get => idTransakcjiAllegro;
            // Ordinal comparison is case-sensitive and treats null and empty as different, so a
            // change of letter case or a move from null to empty still raises a notification.
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (string.Equals(idTransakcjiAllegro, value, StringComparison.Ordinal))
                {
                    return;
                }

                idTransakcjiAllegro = value;
                // The notification is raised only after the field holds the new value, so
                // listeners reading the property see it.
                OnPropertyChanged(PropertyChangedArgs.IdTransakcjiAllegro);
            }
        }
        private string idTransakcjiAllegro;
        #endregion

        #region Id uzytkownika Allegro
        /// <summary>
        /// Id uzytkownika Allegro - tylko dla paczek Allegro
        /// </summary>
        public string IdUzytkownikaAllegro
        {
            get => idUzytkownikaAllegro;
            // Same rule as the transaction id: an identical string, or null set over null, returns
            // without notifying.
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (string.Equals(idUzytkownikaAllegro, value, StringComparison.Ordinal))
                {
                    return;
                }

                idUzytkownikaAllegro = value;
                OnPropertyChanged(PropertyChangedArgs.IdUzytkownikaAllegro);
            }
        }
        private string idUzytkownikaAllegro;
        #endregion
    }
}
