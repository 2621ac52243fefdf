/*
 * Wraps a Subiekt GT custom field (PoleWlasneSubiektGT) as an attribute. The constructor stores
 * the Subiekt kind and the field, then derives the generic attribute kind from the field's type,
 * so Pole must be set before that step. GetNazwa builds a display label from the field's document
 * and goods flags. The Pole setter raises PropertyChanged only when the new value differs.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// Atrybut reprezentujący pole własne w programie Subiekt GT.
    /// </summary>
    [Serializable]
    public class AtrybutSubiektGtPoleWlasne : AtrybutSubiektGtBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null after the parameterless constructor until Pole is assigned; GetNazwa
        /// dereferences it, so Pole must be set before a name is requested.
        /// </summary>
        private PoleWlasneSubiektGT _pole;

        /// <summary>
        /// Konstruktor bezparametrowy.
        /// </summary>
        public AtrybutSubiektGtPoleWlasne()
        {
        }


        /// <summary>
        /// Inicjujący parametry obiektu.
        /// </summary>
        /// <param name="pole">Obiekt reprezentujący pole własne w programie Subiekt GT.</param>
        /// <param name="rodzaj">Enum reprezentujący jaki rodzaj atrybutu został wybrany.</param>
        public AtrybutSubiektGtPoleWlasne(PoleWlasneSubiektGT pole,
            RodzajAtrybutuSubiektGt rodzaj)
        {
            RodzajGt = rodzaj;
            Pole = pole;

            // Reads pole.Typ, so a null pole ends here with a NullReferenceException: the Pole
            // setter itself accepts null without error.
            Rodzaj = WyznaczRodzaj(pole.Typ);
        }


        /// <summary>
        /// Maps the field type to the generic attribute kind; for example, a Kwota field becomes a
        /// LiczbaRzeczywista attribute and a Liczba field becomes a LiczbaCalkowita attribute.
        /// </summary>
        private RodzajAtrybutu WyznaczRodzaj(TypPolaWlasnegoSubiektGT typPola)
        {
            switch (typPola)
            {
                case TypPolaWlasnegoSubiektGT.Data:
                    return RodzajAtrybutu.Data;

                case TypPolaWlasnegoSubiektGT.Kwota:
                    return RodzajAtrybutu.LiczbaRzeczywista;

                case TypPolaWlasnegoSubiektGT.Liczba:
                    return RodzajAtrybutu.LiczbaCalkowita;

                // Dictionary and SQL fields are treated as plain text, like ordinary text fields.
                case TypPolaWlasnegoSubiektGT.Tekstowe:
                case TypPolaWlasnegoSubiektGT.Slownikowe:
                case TypPolaWlasnegoSubiektGT.SQL:
                    return RodzajAtrybutu.Tekst;

                default:
                    // Reached by any enum value not listed above, including integers cast to the
                    // enum, so construction fails rather than leaving Rodzaj unset.
                    throw new InvalidOperationException($"Nieprawidłowa wartość typu pola własnego: {typPola}. Nie można ustalić rodzaju atrybutu");
            }
        }

        /// <summary>
        /// Obiekt pole własne subiekta gt, który jest reprezentowany przez ten atrybut.
        /// </summary>
        public PoleWlasneSubiektGT Pole
        {
            get { return _pole; }
            set
            {
                // The static object.Equals tolerates null on either side, and an equal value skips
                // the notification.
                if (Equals(_pole, value))
                    return;

                _pole = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pole)));
            }
        }

        /// <summary>
        /// Zwraca nazwę atrybutu pole własne
        /// </summary>
        public override String GetNazwa()
        {
            // The document check comes before the goods check, so a field with both flags gets the
            // document format.
            if (Pole.CzyPoleDokumentu)
            {
                if (Pole.CzySlownikoweLubSql())
                    return String.Format("PW: {0} - {1} (id)", Pole.TypDokumentu, Pole.Nazwa);

                return String.Format("PW: {0} - {1}", Pole.TypDokumentu, Pole.Nazwa);
            }
            if (Pole.CzyPoleTowaru)
                return "PW: TW - " + Pole.Nazwa;
            // Returned when the field is flagged as neither a document field nor a goods field.
            return "Nie zidentyfikowane";
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so subscribers are not
        /// serialized with the object, and the event starts empty after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps an unsubscribe between the null check and the
            // call from invoking null.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
