/*
 * Prompts the user to type or scan extra information during completion and passes collected values
 * on to a saving service.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System.Collections.Generic;

namespace DorvaTor.View.KOMPLETACJA
{
    public class DodatkoweWartosciPrzyKompletacji : IDodatkoweWartosciPrzyKompletacji
    {
        IWindowService _window;
        IZapisywanieDodatkowychWartosciPoKompletacji _zapis;

        public DodatkoweWartosciPrzyKompletacji(IWindowService window, IZapisywanieDodatkowychWartosciPoKompletacji zapis)
        {
            _window = window;
            _zapis = zapis;

        }

        /// <summary>
        /// The prompt starts with an empty value and message; its saved flag is read once
        /// ShowWindow returns.
        /// </summary>
        public string Zapytaj()
        {
            OknoZapytaniaOWartoscViewModel oknoZapytaniaOWartoscViewModel = new OknoZapytaniaOWartoscViewModel("Wprowadź lub zeskanuj dodatkowe informacje", string.Empty, string.Empty);
            _window.ShowWindow(oknoZapytaniaOWartoscViewModel, "Skanowanie");
            // Null is returned whenever the prompt is not marked as saved, letting callers tell a
            // cancelled prompt from an entered value.
            if(oknoZapytaniaOWartoscViewModel.CzyZapisany)
            {
                return oknoZapytaniaOWartoscViewModel.Wartosc;
            }

            return null;
        }

        /// <summary>
        /// Hands the list to the saving service unchanged, without validating or filtering it.
        /// </summary>
        public void Zapisz(List<DodatkowaWartoscDoKodu> dodatkoweWartosci)
        {
            _zapis.Zapisz(dodatkoweWartosci);
        }
    }
}
