/*
 * Holds one pallet entry of the kind kept in PrzesylkaPaletowaType.subPaleta: paleta, zawartosc,
 * and masa with its masaSpecified flag. Each setter raises OnPropertyChanged only when the
 * assigned value differs from the stored one. GetAdres returns null, so the entry carries no
 * address of its own.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class SubPrzesylkaPaletowaType : PrzesylkaType
    {
        #region Fields

        private PaletaType paletaField;

        private string zawartoscField;

        private int masaField;

        private bool masaSpecifiedField;

        #endregion

        #region Properties

        public PaletaType paleta
        {
            get
            {
                return paletaField;
            }
            set
            {
                // PaletaType has no Equals override, so this is a reference check: a copy with
                // equal sizes still counts as a change.
                if (object.Equals(this.paletaField, value))
                {
                    return;
                }
                this.paletaField = value;
                this.OnPropertyChanged(PropertyNames.paleta);
            }
        }

        public string zawartosc
        {
            get
            {
                return zawartoscField;
            }
            set
            {
                // Ordinal comparison, so case differences count and "" replacing null is reported.
                if (string.Equals(this.zawartoscField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zawartoscField = value;
                this.OnPropertyChanged(PropertyNames.zawartosc);
            }
        }

        public int masa
        {
            get
            {
                return masaField;
            }
            set
            {
                // Setting masa leaves masaSpecified as it was; the two are assigned independently.
                if (this.masaField.Equals(value))
                {
                    return;
                }
                this.masaField = value;
                this.OnPropertyChanged(PropertyNames.masa);
            }
        }

        public bool masaSpecified
        {
            get
            {
                return masaSpecifiedField;
            }
            set
            {
                if (this.masaSpecifiedField.Equals(value))
                {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.masaSpecified);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null for every instance.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return null;
        }

        #endregion
    }
}
