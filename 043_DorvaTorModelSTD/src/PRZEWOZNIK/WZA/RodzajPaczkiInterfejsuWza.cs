/*
 * Describes a package kind for the WysylamZAllegro carrier interface by adding a package type with
 * change notification to the shared base. ToString shows the interface and the type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class RodzajPaczkiInterfejsuWza : RodzajPaczkiInterfejsuBase
    {
        public RodzajPaczkiInterfejsuWza()
        {
            // A new instance is already bound to this interface and to the Paczka type.
            Api = InterfejsPrzewoznika.WysylamZAllegro;
            Typ = TypPaczkiWza.Paczka;
        }



        public TypPaczkiWza Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        private TypPaczkiWza _typ;

        public override string ToString()
        {
            // Typ appears as its enum member name.
            return $"{EnumExtension.GetOpisAlboWartosc(Api)} - {Typ}";
        }
    }
}
