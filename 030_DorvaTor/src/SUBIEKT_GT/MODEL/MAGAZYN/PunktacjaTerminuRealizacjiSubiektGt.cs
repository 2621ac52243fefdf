/*
 * A serializable subclass of PunktacjaTerminuRealizacji, with a constructor that copies another
 * rule's points and day range.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    /// <summary>
    /// Przypisuje punkty na podstawie podstawie daty terminu realizacji zamowienia.
    /// </summary>
    [Serializable]
    public class PunktacjaTerminuRealizacjiSubiektGt : PunktacjaTerminuRealizacji
    {
        #region Konstruktor
        public PunktacjaTerminuRealizacjiSubiektGt() : base()
        {
        }

        /// <summary>
        /// Copies Punkty, DniOd and DniDo from the given rule; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public PunktacjaTerminuRealizacjiSubiektGt(PunktacjaTerminuRealizacji punktacja) : base()
        {
            this.Punkty = punktacja.Punkty;
            this.DniDo = punktacja.DniDo;
            this.DniOd = punktacja.DniOd;
        }

        #endregion
    }
}
