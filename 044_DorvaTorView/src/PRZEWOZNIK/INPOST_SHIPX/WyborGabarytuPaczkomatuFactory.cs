using System;
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX
{
    public static class WyborGabarytuPaczkomatuFactory
    {
        /// <summary>
        /// The operator types or scans the locker size in a value window of its own.
        /// </summary>
        public static IWyborGabarytuPaczkomatu Get()
        {
            return new WyborGabarytuPaczkomatuPrzezOperatora(WindowServiceFactory.DlaFormularzaListu());
        }
    }

    /// <summary>
    /// Asks the operator for a locker size; only the size names (A, B, C) are accepted.
    /// </summary>
    public class WyborGabarytuPaczkomatuPrzezOperatora : IWyborGabarytuPaczkomatu
    {
        private readonly IWindowService _windowService;

        public WyborGabarytuPaczkomatuPrzezOperatora(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public TypPaczkiPaczkomat Wybierz()
        {
            return Wybierz("Wpisz lub zeskanuj gabaryt paczkomatu:");
        }

        /// <summary>
        /// Cancelling stops the export with a user-facing message, as no size can be assumed.
        /// </summary>
        public TypPaczkiPaczkomat Wybierz(string naglowek)
        {
            var dozwolone = new List<string>(Enum.GetNames(typeof(TypPaczkiPaczkomat)));
            var okno = new OknoZapytaniaOWartoscViewModel(naglowek, string.Empty, string.Empty, dozwolone);
            _windowService.ShowWindow(okno, "Gabaryt paczkomatu");
            if (okno.CzyZapisany)
            {
                return (TypPaczkiPaczkomat)Enum.Parse(typeof(TypPaczkiPaczkomat), okno.Wartosc);
            }
            throw new ModelSTD.WYJATKI.KomunikatException("Eksport anulowany - nie wybrano gabarytu paczkomatu");
        }
    }
}
