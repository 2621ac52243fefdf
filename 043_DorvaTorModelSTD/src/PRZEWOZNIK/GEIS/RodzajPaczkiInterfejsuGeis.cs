/*
 * Describes how a package type is represented for the Geis carrier interface. It holds the
 * handling-unit code, which PodpaczkaGeisKonwerter copies into a sub-parcel, and a dictionary
 * value id. Each setter raises change notification through the base class's OnPropertyChanged, and
 * only when the new value differs from the stored one.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class RodzajPaczkiInterfejsuGeis : RodzajPaczkiInterfejsuBase
    {
        private string kodJednostkiManipulacyjnej;
        private int idWartosciSlownika;
        /// <summary>
        /// Sets Api to the Geis interface, so every instance built through this constructor is
        /// tagged for that carrier before any other property is set.
        /// </summary>
        public RodzajPaczkiInterfejsuGeis():base()
        {
            Api = InterfejsPrzewoznika.Geis;
        }
        public string KodJednostkiManipulacyjnej
        {
            get
            {
                return kodJednostkiManipulacyjnej;
            }

            set
            {
                // Ordinal comparison means codes differing only in letter case are stored as a
                // change and announced.
                if (!String.Equals(kodJednostkiManipulacyjnej, value, StringComparison.Ordinal))
                {
                    if (!String.Equals(kodJednostkiManipulacyjnej, value, StringComparison.Ordinal))
                    {
                        kodJednostkiManipulacyjnej = value;
                        OnPropertyChanged(ArgumentyZmianNadan.KodJednostkiManipulacyjnej);
                    }

                }
            }
        }

        public int IdWartosciSlownika
        {
            get
            {
                return idWartosciSlownika;
            }

            set
            {
                if (idWartosciSlownika != value)
                {
                    idWartosciSlownika = value;
                    OnPropertyChanged(ArgumentyZmianNadan.IdWartosciSlownika);
                }
            }
        }

        public override string ToString()
        {
            // Formats the Api's description or value, a dash, the code and the dictionary id in
            // parentheses, for example "<api text> - X1 (12)".
            return String.Format("{0} - {1} ({2})",Api.GetOpisAlboWartosc(),KodJednostkiManipulacyjnej,IdWartosciSlownika);
        }
    }
}
