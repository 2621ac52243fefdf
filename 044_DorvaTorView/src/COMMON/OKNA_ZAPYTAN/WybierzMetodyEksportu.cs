/*
 * Opens a window for editing a list of saved export methods. It returns the edited list, or the
 * original argument when the window was not confirmed.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WybierzMetodyEksportu
    {
        private readonly IWindowService _windowService;

        public WybierzMetodyEksportu(IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }

        public List<MetodaEksportuEnum> Wybierz(List<MetodaEksportuEnum> zapisane)
        {
            // Offered methods are those with a non-empty DostepneDla.
            var mozliweMetody = MetodyEksportu.Instance.Metody.Where(x => x.DostepneDla != null && x.DostepneDla.Any()).ToList();
            // Saved values that GetMetoda can't resolve are hidden and, on confirmation, dropped.
            var wyswietloneZapisaneMetody = zapisane.Select(x => MetodyEksportu.Instance.GetMetoda(x)).Where(x => x != null).ToList();

            var modelView = new WybierzMetodyEksportuViewModel(mozliweMetody, wyswietloneZapisaneMetody);
            _windowService.ShowWindow(modelView, $"Wybór metod");

            // Unless the view model reports a save, the caller's list is returned as is.
            if (!modelView.CzyZapisany)
                return zapisane;

            return modelView.WyswietloneZapisaneMetody.Select(x => x.Metoda).ToList();
        }

    }
}
