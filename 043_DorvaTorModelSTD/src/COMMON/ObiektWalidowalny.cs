using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Baza obiektów z walidacją IDataErrorInfo. Klasa pochodna podaje listę walidowanych
    /// właściwości i komunikat dla każdej z nich w indeksatorze.
    /// </summary>
    [Serializable]
    public abstract class ObiektWalidowalny
    {
        protected List<string> WALIDOWANE_WLASCIWOSCI = new List<string>();

        public abstract string this[string columnName] { get; }

        /// <summary>
        /// Komunikaty wszystkich walidowanych właściwości w osobnych liniach; null, gdy nie ma błędów.
        /// </summary>
        public string Error
        {
            get
            {
                var bledy = WALIDOWANE_WLASCIWOSCI.Select(x => this[x]).Where(x => !string.IsNullOrEmpty(x)).ToList();
                return bledy.Any() ? string.Join(Environment.NewLine, bledy) : null;
            }
        }
    }
}
