/*
 * Reads the settings once from the injected settings file base under their own file name. The
 * window's bindings then edit that single instance, and saving writes the same instance back
 * through the same base.
 */
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Settings of SubiektGtDoNierejestrowanaKrajowaUstawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoNierejestrowanaKrajowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Kept so that PrzedZapisem writes to the same base the settings were read from.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawien;

        public SubiektGtDoNierejestrowanaKrajowaUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.ZPliku<SubiektGtDoNierejestrowanaKrajowaUstawienia>(SubiektGtDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoNierejestrowanaKrajowaUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            // The method always returns true once this write call has returned.
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
