/*
 * Settings for handing a document to an operator: two flags and a permission-group id, each setter
 * skipping unchanged values and otherwise raising PropertyChanged with a shared args object. The
 * DisplayName and Description attributes supply the caption and help text that a property grid
 * shows for each setting.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA
{
    [Serializable]
    public class UstawieniaWydaniaNaOperatora : INotifyPropertyChanged
    {
        bool wybierajRecznie_;

        [DisplayName("Wybór z listy użytkowników")]
        [Description("Przy wydawaniu dokumentu operatorowi zostanie wyświetlone okno z listą operatorów")]
        public bool WybierajRecznie
        {
            get => wybierajRecznie_;
            set
            {
                if (this.wybierajRecznie_ == value)
                {
                    return;
                }

                this.wybierajRecznie_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.WybierajRecznie);
            }
        }


        /// <summary>
        /// Defaults to 0, and nothing here checks the value, so consumers decide what 0 or a
        /// negative id means.
        /// </summary>
        int idGrupyUprawnien_;

        [DisplayName("Id grupy uprawnień")]
        [Description("Identyfikator grupy uprawnień ograniczający listę wyświetlanych użytkowników")]
        public int IdGrupyUprawnien
        {
            get => idGrupyUprawnien_;
            set
            {
                if (this.idGrupyUprawnien_ == value)
                {
                    return;
                }

                this.idGrupyUprawnien_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.IdGrupyUprawnien);
            }
        }


        bool skanujKodEan_;

        [DisplayName("Skanowanie EAN")]
        [Description("Przy wydawaniu dokumentu operatorowi wyświetlone zostanie okno do zeskanowania kodu EAN przypisanego do operatora")]
        public bool SkanujKodEan
        {
            get => skanujKodEan_;
            set
            {
                if (this.skanujKodEan_ == value)
                {
                    return;
                }

                this.skanujKodEan_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.SkanujKodEan);
            }
        }


        public UstawieniaWydaniaNaOperatora()
        {
            // Goes through the setter, so this default differs from false and raises
            // PropertyChanged. No one has subscribed yet at construction time, and SkanujKodEan
            // stays false.
            this.WybierajRecznie = true;
        }


        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized state, so a
        /// deserialized instance starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
