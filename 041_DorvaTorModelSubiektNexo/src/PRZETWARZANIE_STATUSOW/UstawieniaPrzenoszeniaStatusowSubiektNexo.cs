/*
 * Holds the settings that steer status transfer into documents: how often to run, how far back to
 * look, which statuses to accept, what text to build and which custom fields receive it. Each
 * setter raises PropertyChanged only on a change, and the class is Serializable with the event
 * field excluded. PrzenoszenieStatusuDoDokumentuSubiektNexo keeps a reference and reads these
 * values on each call, so a change applies from its next call.
 */
using DorvaTor.Model.SubiektNexo.POLA;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.PRZETWARZANIE_STATUSOW
{
    [Serializable()]
    public class UstawieniaPrzenoszeniaStatusowSubiektNexo : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults: every 60 minutes, 3 days back, internal statuses only, and field writing on
        /// with an empty field list. The text is made of date and symbol and ends in ";". Time,
        /// description, overwriting, the logistic-only flag and the chosen-status filter start off.
        /// The assignments go through the setters, so they raise PropertyChanged, but no handler
        /// can be attached yet.
        /// </summary>
        public UstawieniaPrzenoszeniaStatusowSubiektNexo() : base()
        {
            InterwalMin = 60;
            LiczbaDniWstecz = 3;

            TylkoStatusyWewnetrzne = true;

            TylkoWybraneStatusyLista = new List<string>();

            ZapisDoPol = true;
            ZapisDoPolPola = new List<PoleWlasne2Nexo>();

            ZapiszDate = true;
            ZapiszSymbol = true;

            Sufix = ";";
        }

        private int interwalMin;

        /// <summary>
        /// Given in minutes; the processor multiplies by 60000 for milliseconds, so 60 means
        /// 3,600,000 ms.
        /// </summary>
        public int InterwalMin
        {
            get { return interwalMin; }
            set
            {
                if (interwalMin == value)
                    return;

                interwalMin = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InterwalMin)));
            }
        }

        private int liczbaDniWstecz;

        /// <summary>
        /// Returned unchanged by GetOdKiedyPobieracZmiany; this class does not check it for
        /// negative values.
        /// </summary>
        public int LiczbaDniWstecz
        {
            get { return liczbaDniWstecz; }
            set
            {
                if (liczbaDniWstecz == value)
                    return;

                liczbaDniWstecz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniWstecz)));
            }
        }

        private bool tylkoStatusyWewnetrzne;

        /// <summary>
        /// Checked before TylkoStatusyLogistyczne, so when both are true only internal statuses
        /// pass. Nothing here keeps these two, or WszystkieStatusy, mutually exclusive.
        /// </summary>
        public bool TylkoStatusyWewnetrzne
        {
            get { return tylkoStatusyWewnetrzne; }
            set
            {
                if (tylkoStatusyWewnetrzne == value)
                    return;

                tylkoStatusyWewnetrzne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TylkoStatusyWewnetrzne)));
            }
        }

        private bool tylkoStatusyLogistyczne;

        public bool TylkoStatusyLogistyczne
        {
            get { return tylkoStatusyLogistyczne; }
            set
            {
                if (tylkoStatusyLogistyczne == value)
                    return;

                tylkoStatusyLogistyczne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TylkoStatusyLogistyczne)));
            }
        }

        private bool wszystkieStatusy;

        public bool WszystkieStatusy
        {
            get { return wszystkieStatusy; }
            set
            {
                if (wszystkieStatusy == value)
                    return;

                wszystkieStatusy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WszystkieStatusy)));
            }
        }

        private bool tylkoWybraneStatusy;

        /// <summary>
        /// When true, a status passes only if its symbol is in TylkoWybraneStatusyLista, on top of
        /// the internal or logistic filter.
        /// </summary>
        public bool TylkoWybraneStatusy
        {
            get { return tylkoWybraneStatusy; }
            set
            {
                if (tylkoWybraneStatusy == value)
                    return;

                tylkoWybraneStatusy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TylkoWybraneStatusy)));
            }
        }

        private List<string> tylkoWybraneStatusyLista;

        /// <summary>
        /// List.Contains matches symbols exactly and is case-sensitive. Editing the list in place
        /// raises no PropertyChanged; only assigning a different list does, because the setter
        /// compares references.
        /// </summary>
        public List<string> TylkoWybraneStatusyLista
        {
            get { return tylkoWybraneStatusyLista; }
            set
            {
                if (Equals(tylkoWybraneStatusyLista, value))
                    return;

                tylkoWybraneStatusyLista = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TylkoWybraneStatusyLista)));
            }
        }

        private bool zapiszDate;

        /// <summary>
        /// The date, time, symbol and description flags are read in that order when the text is
        /// built, and the enabled parts are separated by one space each.
        /// </summary>
        public bool ZapiszDate
        {
            get { return zapiszDate; }
            set
            {
                if (zapiszDate == value)
                    return;

                zapiszDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszDate)));
            }
        }

        private bool zapiszGodzine;

        public bool ZapiszGodzine
        {
            get { return zapiszGodzine; }
            set
            {
                if (zapiszGodzine == value)
                    return;

                zapiszGodzine = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszGodzine)));
            }
        }

        private bool zapiszSymbol;

        public bool ZapiszSymbol
        {
            get { return zapiszSymbol; }
            set
            {
                if (zapiszSymbol == value)
                    return;

                zapiszSymbol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszSymbol)));
            }
        }

        private bool zapiszOpis;

        public bool ZapiszOpis
        {
            get { return zapiszOpis; }
            set
            {
                if (zapiszOpis == value)
                    return;

                zapiszOpis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszOpis)));
            }
        }

        private string sufix;

        /// <summary>
        /// Appended right after the last part with no space. A null or empty value appends nothing,
        /// and string.Equals treats null and null as equal.
        /// </summary>
        public string Sufix
        {
            get { return sufix; }
            set
            {
                if (string.Equals(sufix, value))
                    return;

                sufix = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sufix)));
            }
        }

        private bool zapisDoPol;

        /// <summary>
        /// Must stay true for PrzetworzStatus to produce records; false makes it throw
        /// NotImplementedException.
        /// </summary>
        public bool ZapisDoPol
        {
            get { return zapisDoPol; }
            set
            {
                if (zapisDoPol == value)
                    return;

                zapisDoPol = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDoPol)));
            }
        }

        private List<PoleWlasne2Nexo> zapisDoPolPola;

        /// <summary>
        /// Each document uses the first definition that matches its symbol. A document type with no
        /// entry here produces a failure record.
        /// </summary>
        public List<PoleWlasne2Nexo> ZapisDoPolPola
        {
            get { return zapisDoPolPola; }
            set
            {
                if (Equals(zapisDoPolPola, value))
                    return;

                zapisDoPolPola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapisDoPolPola)));
            }
        }

        private bool nadpisujPoleTekstowe;

        /// <summary>
        /// Passed straight to ZapiszOgolnyWPoluWlasnym2, which decides its effect.
        /// </summary>
        public bool NadpisujPoleTekstowe
        {
            get { return nadpisujPoleTekstowe; }
            set
            {
                if (nadpisujPoleTekstowe == value)
                    return;

                nadpisujPoleTekstowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NadpisujPoleTekstowe)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
