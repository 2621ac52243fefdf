/*
 * Shows a selection window over the given items and returns the item the user picked. It returns
 * null when the window was closed without saving, so callers must handle null.
 */
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.KOMPLETACJA;

namespace DorvaTor.View.KOMPLETACJA
{
    /// <summary>
    /// Klasa do wyboru pozycji do skompletowania
    /// </summary>
    public class WyborTowaruDoKompletacji : IWyborTowaruDoKompletacji
    {
        private IWindowService _windowService;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="windowService"></param>
        public WyborTowaruDoKompletacji(IWindowService windowService)
        {
            _windowService = windowService;
        }

        /// <inheritdoc />
        public IPozycjaDoKompletacji Wybierz(List<IPozycjaDoKompletacji> towary)
        {
            WyborTowaruDoKompletacjiViewModel model = new WyborTowaruDoKompletacjiViewModel(towary);
            // CzyZapisany and WybranyTowar are read right after ShowWindow returns, so the model
            // must hold the user's final choice by then.
            _windowService.ShowWindow(model, "Wybierz towar");
            // If the user cancels, the method returns null even when an item was highlighted.
            if (!model.CzyZapisany)
                return null;
            return model.WybranyTowar;
        }

    }
}
