/*
 * Holds one shipment status record whose properties raise PropertyChanged only when a value
 * actually changes. The static GetOpis turns a status symbol into its fixed description text,
 * apart from any instance.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    public class StatusRhenus : INotifyPropertyChanged
    {
        private string id;
        private string numerPrzesylki;
        private string nrExt;
        private DateTime data;
        private string lokalizacja;
        private string symbol;
        private string opis;
        /// <summary>
        /// Each setter returns early on an equal value, so assigning the same value again raises no
        /// event. The ordinal comparison treats a change in letter case as a real change.
        /// </summary>
        public string Id { get => id; set { if (string.Equals(id, value, StringComparison.Ordinal)) { return; } id = value; OnPropertyChanged(jq.Id); } }
        public string NumerPrzesylki { get => numerPrzesylki; set { if (string.Equals(numerPrzesylki, value, StringComparison.Ordinal)) { return; } numerPrzesylki = value; OnPropertyChanged(jq.NumerPrzesylki); } }
        public string NrExt { get => nrExt; set { if (string.Equals(nrExt, value, StringComparison.Ordinal)) { return; } nrExt = value; OnPropertyChanged(jq.NrExt); } }
        /// <summary>
        /// DateTime.Equals compares ticks only and ignores Kind, so a UTC and a local value with
        /// the same ticks raise no event.
        /// </summary>
        public DateTime Data { get => data; set { if (DateTime.Equals(data, value)) { return; } data = value; OnPropertyChanged(jq.Data); } }
        public string Lokalizacja { get => lokalizacja; set { if (string.Equals(lokalizacja, value, StringComparison.Ordinal)) { return; } lokalizacja = value; OnPropertyChanged(jq.Lokalizacja); } }
        public string Symbol { get => symbol; set { if (string.Equals(symbol, value, StringComparison.Ordinal)) { return; } symbol = value; OnPropertyChanged(jq.Symbol); } }
        public string Opis { get => opis; set { if (string.Equals(opis, value, StringComparison.Ordinal)) { return; } opis = value; OnPropertyChanged(jq.Opis); } }
        /// <summary>
        /// Static and independent of the Opis property, so callers must assign its result
        /// themselves. Case labels match exactly: "TE_6" finds the delivery text, but "te_6" finds
        /// nothing.
        /// </summary>
        public static string GetOpis(string symbol)
        {
            switch (symbol)
            {
                case "TE_0": return "ZAREJ - Zarejestrowano w systemie IT";
                case "TE_12": return "NOKLI - Nie podjęto bez winy Rhenus";
                case "TE_1": return "PODJE - Przesyłka podjeta od Nadawcy przez przewoźnika";
                case "TE_4": return "MAGAZ - Przesyłka w magazynie";
                case "TE_3": return "SAMLI - Przesyłka na samochodzie liniowym";
                case "TE_5": return "SAMDY - Przesyłka na samochodzie dystrybucyjnym";
                case "TE_5E": return "SAMIN - Załdowano na samochód międzynarodowy";
                case "TE_6E": return "PARTN - Dostarczono do Partnera Zagranicznego";
                case "TE_6": return "DOSTA - Przesyłkę dostarczono odbiorcy";
                case "TE_98": return "ANULO - Przesyłkę anulowano";
                case "TE_6W": return "ODBWL - Odbior wlasny";
            }
            // Null or unlisted symbols end here.
            return "";
        }
        /// <summary>
        /// Keeps subscribers out of the serialized field data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first keeps a concurrent unsubscribe from nulling
            // it between the check and the call.
            var propertyChanged = PropertyChanged;
            propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
