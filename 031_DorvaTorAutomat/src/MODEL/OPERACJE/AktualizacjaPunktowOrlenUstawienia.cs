/*
 * Settings for the Orlen Paczka points update task. RodzajZadania is fixed to
 * OrlenPaczkaAktualizacjaPunktow, and the class carries the GUID of the carrier account that the
 * task reads.
 */
using System;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class AktualizacjaPunktowOrlenUstawienia : UstawienieZadaniaBase
    {
        private string _guidKonta;

        public AktualizacjaPunktowOrlenUstawienia()
        {
            RodzajZadania = RodzajZadania.OrlenPaczkaAktualizacjaPunktow;
        }

        [DisplayName("Guid konta dostępowego")]
        [Description("Wklej identyfikator  (GUID) z okna edycji kont dostępowych w zakładce ORRLEN PACZKA")]
        public string GuidKonta
        {
            get => _guidKonta;
            set
            {
                // The comparison is ordinal and case-sensitive, so Rejestruj runs only when the
                // text really changes. Assigning the same string again does nothing.
                if (string.Equals(_guidKonta, value, StringComparison.Ordinal))
                {
                    return;
                }

                _guidKonta = value;
                Rejestruj();
            }
        }
        public override string ToString()
        {
            return GuidKonta;
        }
    }
}
