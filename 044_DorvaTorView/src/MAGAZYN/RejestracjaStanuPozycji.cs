/*
 * Shows the registration window for a list of picking positions. When the window is saved, it
 * returns the displayed positions as a new list; otherwise it returns null.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.MAGAZYN
{
    public class RejestracjaStanuPozycji:IMagazynRejestratorPozycji
    {
        private IWindowService _windowService;

        public RejestracjaStanuPozycji(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public List<PozycjaKompletacji> Zarejestruj(List<PozycjaKompletacji> pozycje)
        {
           // The view model gets the updater that hands back its input list unchanged.
           var window = new RejestracjaStanuPozycjiViewModel(new MagazynAktualizacjaPozycjiZwracaToSamo(), pozycje);
            _windowService.ShowWindow(window, "Magazyn - rejestracja");

           if (window.CzyZapisany)
            {
                return window.WyswietlonePozycje.ToList();
            }


            return null;
        }
    }
}
