/*
 * Asks for the number of units being completed; Zapytaj must run before GetWpisanaWartsoc, which
 * reads the text from the prompt that call created.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.View.KOMPLETACJA
{
    public class OknoPytaniaOliczbeJednostekView : IOknoPytaniaOliczbeJednostekView
    {
        IWindowService _window;
        /// <summary>
        /// Keeps the last prompt so its value can be read after Zapytaj returns; before any Zapytaj
        /// it is null.
        /// </summary>
        OknoZapytaniaOWartoscViewModel _vm;
        public OknoPytaniaOliczbeJednostekView(IWindowService window)
        {
            _window = window;
        }


        public bool Zapytaj(string wartosc, string komunikat)
        {
            string naglowek = "Wprowadź lub zeskanuj liczbę kompletowanych jednostek";
            _vm = new OknoZapytaniaOWartoscViewModel(naglowek, wartosc, komunikat);
            _window.ShowWindow(_vm, "Wpisz liczbę");
            // Only the saved flag is returned; the entered text is fetched separately.
            return _vm.CzyZapisany;
        }

        public string GetWpisanaWartsoc()
        {
            return _vm.Wartosc;
        }
    }
}
