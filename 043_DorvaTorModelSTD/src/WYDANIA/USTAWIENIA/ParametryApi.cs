/*
 * Holds two serializable on/off settings and reports changes to them through
 * INotifyPropertyChanged. Each setter stores a new value and raises the event only when it differs
 * from the current one, passing a shared event-arguments object from ArgumentyZmianUstawien.
 */
using System;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    [Serializable]
    public class ParametryApi : System.ComponentModel.INotifyPropertyChanged
    {
        private bool blokujWydanieValrelioBrakTowaruWLokalizacjach;

        private bool pomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu;

        /// <summary>
        /// These attributes supply the label and help text that property editors, such as a
        /// property grid, show for this setting.
        /// </summary>
        [System.ComponentModel.DisplayName("Blokuj wydanie na operatora przy brakach towaru w lokalizacjach")]
        [System.ComponentModel.Description("Blokuje wydanie na operatora w przypadku gdy na wszystkich lokalizacjach strefy kompletacji danego towaru zgłoszone zostały braki")]
        public bool BlokujWydanieValrelioBrakTowaruWLokalizacjach
        {
            get => this.blokujWydanieValrelioBrakTowaruWLokalizacjach;
            set
            {
                // Assigning the value it already holds raises nothing, so reloading identical
                // settings does not disturb listeners.
                if (this.blokujWydanieValrelioBrakTowaruWLokalizacjach != value)
                {
                    this.blokujWydanieValrelioBrakTowaruWLokalizacjach = value;
                    this.SendPropertyChanged(ArgumentyZmianUstawien.BlokujWydanieValrelioBrakTowaruWLokalizacjach);
                }
            }
        }

        [System.ComponentModel.DisplayName("Pomijaj dokumenty z brakami na pozycjach przy podejmowaniu nowych dokumentów")]
        [System.ComponentModel.Description("Podczas podejmowania nowych dokumentów do kompletacji automatycznie będą pomijane dokumenty gdzie dla jakiejś pozycji  będą zgłoszone braki do wszysktich lokalizacji")]
        public bool PomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu
        {
            get => this.pomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu;
            set
            {
                if (this.pomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu != value)
                {
                    this.pomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu = value;
                    this.SendPropertyChanged(ArgumentyZmianUstawien.PomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu);
                }
            }
        }

        /// <summary>
        /// The attribute applies to the generated backing field, so subscribers are not serialized;
        /// after deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void SendPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, eventArgs);
            }
        }
    }

}
