using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.COMMON.BASE
{
    [Serializable]
    public abstract class UstawieniaZBazyViewModelBase : UstawieniaViewModelBase
    {
        #region Properties

        /// <summary>
        /// Set by the constructor that takes it; otherwise null until a derived class sets it.
        /// </summary>
        protected IBazaUstawien Baza;
        #endregion

        protected UstawieniaZBazyViewModelBase()
        {
        }

        protected UstawieniaZBazyViewModelBase(IBazaUstawien baza)
        {
            Baza = baza;
        }
    }
}
