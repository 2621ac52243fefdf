/*
 * Holds the saveable content of a print definition: source, kind, format, description and the raw
 * report bytes. Each setter returns early when the value is unchanged, so PropertyChanged fires
 * only on a real change. Each setter passes the matching ArgumentyZmianDefinicjiWydruku value to
 * the OnPropertyChanged method of the base class. The class sits between the plain reference and
 * DefinicjaWydruku, which adds the Id.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.ENUMS;
using System;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL
{
    [Serializable]
    public class DefinicjaWydrukuZapis : ReferencjaDefinicjiWydruku
    {
        private Zrodlo zrodlo;
        private RodzajDefinicjiWydruku rodzaj;
        private FormatDefinicjiWydruku format;
        private string opis;
        private byte[] raport;

        public DefinicjaWydrukuZapis() { }

        public Zrodlo Zrodlo
        {
            get { return zrodlo; }
            set
            {
                if (zrodlo == value)
                    return;

                zrodlo = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Zrodlo);
            }
        }

        public RodzajDefinicjiWydruku Rodzaj
        {
            get { return rodzaj; }
            set
            {
                if (rodzaj == value)
                    return;

                rodzaj = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Rodzaj);
            }
        }


        public FormatDefinicjiWydruku Format
        {
            get { return format; }
            set
            {
                if (format == value)
                    return;

                format = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Format);
            }
        }


        public string Opis
        {
            get { return opis; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent, so changing only
                // the letter case still counts as a change; null to null counts as no change.
                if (String.Equals(opis, value, StringComparison.Ordinal))
                    return;

                opis = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Opis);
            }
        }


        public byte[] Raport
        {
            get { return raport; }
            set
            {
                // For arrays, Object.Equals compares references. A new array with identical bytes
                // still raises a notification, while changing bytes inside the stored array raises
                // none.
                if (Object.Equals(raport, value))
                    return;

                raport = value;
                OnPropertyChanged(ArgumentyZmianDefinicjiWydruku.Raport);
            }
        }


    }
}
