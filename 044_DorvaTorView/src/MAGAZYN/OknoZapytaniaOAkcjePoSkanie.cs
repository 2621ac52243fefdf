/*
 * Asks for an action code after a scan through a value-entry dialog titled "Kod akcji", handing it
 * listaWartosci. Returns the entered value, or null when the dialog is not saved.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System.Collections.Generic;

namespace DorvaTor.View.MAGAZYN
{
    public class OknoZapytaniaOAkcjePoSkanie:IMagazynPytanieOAkcjePoSkanowaniu
    {
        private IWindowService _windowService;

        public OknoZapytaniaOAkcjePoSkanie(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public string Zapytaj(List<string> listaWartosci)
        {
            var window = new OknoZapytaniaOWartoscViewModel("Zeskanuj kod akcji",string.Empty,string.Empty, listaWartosci);
            _windowService.ShowWindow(window, "Kod akcji");
            if (window.CzyZapisany)
            {
                return window.Wartosc;
            }

            // Null means no code was given.
            return null;
        }
    }
}
