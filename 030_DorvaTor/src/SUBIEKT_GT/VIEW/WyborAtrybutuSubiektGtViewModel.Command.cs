/*
 * Provides the two commands that open attribute configuration for the current settings object and
 * write the result back into it. UstawAtrybuty edits Ustawienia.Atrybuty with the attribute kind
 * given to the constructor. UstawAtrybutyWarunkowe edits Ustawienia.WybierajGdyAtrybuty, always as
 * text attributes. PrzedZapisem does no checks.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class WyborAtrybutuSubiektGtViewModel
    {
        #region Commands

        /// <summary>
        /// Pobiera komendę konfiguracji atrybutów
        /// </summary>
        public ICommand UstawAtrybuty
        {
            get
            {
                // Each read of the property builds a new RelayCommand, and its can-execute
                // delegate always returns true.
                return new RelayCommand(() =>
                {
                    // The value returned by KonfiguracjaAtrybutowDokumentow replaces the whole
                    // Atrybuty value, not individual entries.
                    Ustawienia.Atrybuty = KonfiguracjaAtrybutowDokumentow(Ustawienia.Atrybuty, _rodzajAtrybutu);
                }, () => { return true; });
            }
        }

        /// <summary>
        /// Pobiera komendę konfiguracji atrybutów warunkowych
        /// </summary>
        public ICommand UstawAtrybutyWarunkowe
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Conditional attributes always use RodzajAtrybutu.Tekst, whatever kind was
                    // passed to the constructor.
                    Ustawienia.WybierajGdyAtrybuty = KonfiguracjaAtrybutowDokumentow(Ustawienia.WybierajGdyAtrybuty, RodzajAtrybutu.Tekst);
                }, () => { return true; });
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// There is no validation here, so saving is never blocked.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
