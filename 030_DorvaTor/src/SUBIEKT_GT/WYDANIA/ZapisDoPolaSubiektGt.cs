/*
 * Names one target for written content: a Subiekt GT document type, one of its own text fields,
 * and whether existing content is overwritten. Each setter compares the enum or bool with == and
 * raises PropertyChanged with ArgumentyZmian arguments only when the value changes.
 */
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    [Serializable]
    public class ZapisDoPolaSubiektGt : INotifyPropertyChanged
    {
        TypDokumentuSubiektGT _TypDokumentu;
        [DisplayName("Typ dokumentu")]
        [Description("Typ dokumentu do którego będzie wstawiana zawartość")]
        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return _TypDokumentu; }
            set
            {
                if (_TypDokumentu == value)
                    return;
                _TypDokumentu = value;
                this.OnPropertyChanged(ArgumentyZmian.TypDokumentu);
            }
        }

        PolaTekstoweSubiektGt _Pole;
        [DisplayName("Nazwa pola")]
        [Description("Nazwa pola własnego tekstowego dokumentu, do którego będzie wstawiona zawartość")]
        public PolaTekstoweSubiektGt Pole
        {
            get { return _Pole; }
            set
            {
                if (_Pole == value)
                    return;
                _Pole = value;
                this.OnPropertyChanged(ArgumentyZmian.Pole);
            }
        }

        bool _Nadpisuj;
        [DisplayName("Nadpisuj zawartość")]
        [Description("Zawartość pola będzie nadpisywana nową wartością")]
        public bool Nadpisuj
        {
            get { return _Nadpisuj; }
            set
            {
                if (_Nadpisuj == value)
                    return;
                _Nadpisuj = value;
                this.OnPropertyChanged(ArgumentyZmian.Nadpisuj);
            }
        }

        /// <summary>
        /// Supplies the short summary text, such as the collapsed row a property grid shows through
        /// ExpandableObjectConverter. It joins the enum names of TypDokumentu and Pole with " - ",
        /// or shows their numbers when a value matches no named member.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", this.TypDokumentu, this.Pole);
        }

        /// <summary>
        /// Excluded from serialization, so the field is null after the object is read back;
        /// OnPropertyChanged tolerates that.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler PropertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        /// <summary>
        /// Reads the delegate once into a local so a concurrent unsubscribe cannot null it between
        /// the check and the call. Nothing happens when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
