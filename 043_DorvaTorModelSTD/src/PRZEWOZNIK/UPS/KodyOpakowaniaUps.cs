/*
 * Defines a bindable UPS packaging code, a Kod with its Opis, and the fixed list of eleven codes
 * that GetDostepneKody builds anew on every call. GetDomyslny looks up the default code "02" in
 * that list, and PaczkaUpsKonwerter reads KOD_DOMYSLNEGO_OPAKOWANIA directly as its fallback code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.UPS
{
    
    [Serializable]
    public class KodyOpakowaniaUps : INotifyPropertyChanged
    {
        /// <summary>
        /// Public, static and writable, so any code can change it; GetDomyslny resets it to "02"
        /// before each lookup, while direct readers see whatever value it holds at that moment.
        /// </summary>
        public static string KOD_DOMYSLNEGO_OPAKOWANIA = "02";
        private string _kod;
        private string _opis;

        public KodyOpakowaniaUps()
        {

        }

        /// <summary>
        /// Goes through the property setters, so the values pass the same equality check and event
        /// raising as later changes.
        /// </summary>
        public KodyOpakowaniaUps(string kod, string opis)
        {
            Kod = kod;
            Opis = opis;
        }

        public string Kod
        {
            get { return _kod; }
            set
            {
                if (string.Equals(_kod, value))
                {
                    return;
                }
                _kod = value;
                RaisePropertyChanged();
            }
        }
        public string Opis
        {
            get { return _opis; }
            set
            {
                if (string.Equals(_opis, value))
                {
                    return;
                }
                _opis = value;
                RaisePropertyChanged();
            }
        }

        public static List<KodyOpakowaniaUps> GetDostepneKody()
        {
            // A new list with new objects on each call, so a caller may change its copy without
            // affecting other callers.
            return new List<KodyOpakowaniaUps>
            {
                new KodyOpakowaniaUps("01","PS Letter"),
                new KodyOpakowaniaUps("02","Customer Supplied Package "),
                new KodyOpakowaniaUps("03","Tube"),
                new KodyOpakowaniaUps("04","PAK"),
                new KodyOpakowaniaUps("21","UPS Express Box"),
                new KodyOpakowaniaUps("24","UPS 25KG Box"),
                new KodyOpakowaniaUps("25","UPS 10KG Box"),
                new KodyOpakowaniaUps("30","Pallet"),
                new KodyOpakowaniaUps("2a","Small Express Box"),
                new KodyOpakowaniaUps("2b","Medium Express Box"),
                new KodyOpakowaniaUps("2c","Large Express Box"),
                
            };
        }

        public static KodyOpakowaniaUps GetDomyslny()
        {
            KOD_DOMYSLNEGO_OPAKOWANIA = "02";
            List<KodyOpakowaniaUps> dostepne = GetDostepneKody();
            // First throws InvalidOperationException if nothing matches; after the reset above,
            // "02" is always in the list.
            return dostepne.First(x => x.Kod == KOD_DOMYSLNEGO_OPAKOWANIA);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
