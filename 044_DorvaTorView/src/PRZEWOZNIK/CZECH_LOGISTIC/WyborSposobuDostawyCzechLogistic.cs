/*
 * Lets the user pick one Czech Logistic delivery method from the dictionary stored in the
 * settings, returning the outcome as a bool and the choice in an out parameter. When the
 * dictionary is not filled in, an error message is shown and no window opens.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class WyborSposobuDostawyCzechLogistic
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;

        public WyborSposobuDostawyCzechLogistic(IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }


        public bool WybierzSposobDostawy(out SposobDostawyCzechLogistic wybrany)
        {
            // wybrany stays null on every false return, so callers must check the result before
            // using it.
            wybrany = null;
            var sposoby = SposobyDostawyCzechLogisticFactory.Get(_bazaUstawien);

            if (!sposoby.CzyUzupelnione())
            {
                _messageService.ShowError("Nie uzupełniono sposobów dostawy w słowniku (ikona zębatki -> SPOSOBY DOSTAWY)");
                return false;
            }

            var wszystkieDostepne = sposoby.SposobyDostawy
                .JakoObiektyDoWyboru()
                .Cast<IObiektDoWyboru>() //uwaga potrzebna konwersja na Interfejs
                .ToList();

            var oknoWybory = new WybierzObiektViewModel("Wybierz sposób dostawy", wszystkieDostepne);
            _windowService.ShowWindow(oknoWybory, "Sposoby dostawy");

            // Closing the window without saving counts as no choice.
            if (!oknoWybory.CzyZapisany)
                return false;


            // The same cast rule applies as in the dictionary editor: the chosen item must be an
            // ObiektDoWyboru wrapping a SposobDostawyCzechLogistic.
            wybrany = (SposobDostawyCzechLogistic)((ObiektDoWyboru)oknoWybory.WybranyObiekt).Obiekt;

            return true;
        }
    }
}
