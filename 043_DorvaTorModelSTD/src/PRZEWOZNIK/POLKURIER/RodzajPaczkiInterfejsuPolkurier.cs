/*
 * Binds a packaging kind to the Polkurier interface and to a Polkurier parcel type, reusing the
 * base class for notification and for the Api value.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Rodzaj opakowania zmapowany na typ paczki Polkurier.
    /// </summary>
    [Serializable]
    public class RodzajPaczkiInterfejsuPolkurier : RodzajPaczkiInterfejsuBase
    {
        private TypPaczkiPolkurier _typ;

        public RodzajPaczkiInterfejsuPolkurier()
        {
            // Fixes Api in the constructor, so every new instance already belongs to Polkurier
            // before Typ is set.
            Api = InterfejsPrzewoznika.Polkurier;
        }

        public TypPaczkiPolkurier Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public override string ToString()
        {
            // Joins the two texts that GetOpisAlboWartosc returns for Api and Typ with " - ".
            return $"{Api.GetOpisAlboWartosc()} - {Typ.GetOpisAlboWartosc()}";
        }
    }
}
