/*
 * Adds a StatusPobraniaEtykiety to the shared response state. GetStatus reports the enum name, and
 * UstawBlad sets Blad before passing the exception to the base class.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public abstract class StanOdpowiedziPobieraniaPlikuBase : StanOdpowiedziBase
    {
        public StatusPobraniaEtykiety Status { get; set; }


        public override string GetStatus()
        {
            return Status.ToString();
        }


        public void UstawBlad(Exception exception)
        {
            Status = StatusPobraniaEtykiety.Blad;
            base.UstawBlad(exception);
        }
    }
}
