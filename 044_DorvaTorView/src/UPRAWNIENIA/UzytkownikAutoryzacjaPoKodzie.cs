/*
 * Asks for a user by code. Autoryzuj builds a fresh code-entry view model over the injected user
 * lookup and shows it through the window service. It returns the chosen user only when the view
 * model reports it was saved.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA
{
    public class UzytkownikAutoryzacjaPoKodzie : IUzytkownikAutoryzacjaPoKodzie
    {
        private IWindowService _windowService;

        /// <summary>
        /// Handed to each new code-entry view model; this class does no lookup of its own.
        /// </summary>
        private IUzytkownicyPoKodzie _uzytkownicyPoKodzie;

        public UzytkownikAutoryzacjaPoKodzie(
            IWindowService windowService,
            IUzytkownicyPoKodzie uzytkownicyPoKodzie)
        {
            _windowService = windowService;
            _uzytkownicyPoKodzie = uzytkownicyPoKodzie;
        }

        public DaneUzytkownika Autoryzuj()
        {
            var viewModel = new UzytkownikAutoryzacjaPoKodzieViewModel(_uzytkownicyPoKodzie);

            _windowService.ShowWindow(viewModel, @"Użytkownik - kod");

            // The flag and user are read from the view model once ShowWindow returns; unless it
            // reports saving, the caller gets null instead of whatever user it holds.
            if (viewModel.CzyZapisany)
            {
                return viewModel.Uzytkownik;
            }
            else
            {
                return null;
            }
        }
    }
}
