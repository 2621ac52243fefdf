/*
 * Adds a protected settings store to the settings dialog base. The store stays null unless the
 * constructor that takes one is used.
 */
using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.COMMON.BASE
{
    [Serializable]
    public abstract class UstawieniaZBazyViewModelBase : UstawieniaViewModelBase
    {
        #region Properties

        protected IBazaUstawien Baza;
        #endregion

        protected UstawieniaZBazyViewModelBase() { }
        protected UstawieniaZBazyViewModelBase(IBazaUstawien baza) { Baza = baza; }
    }
}
