/*
 * Lets the user pick one WZA delivery service reference in a selection window and returns it, or
 * returns null when the window is closed without saving.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    public class WyborUslugiWzaPrzezUzytkownika
    {
        private readonly IWindowService _windowService;


        public WyborUslugiWzaPrzezUzytkownika(IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }



        public ReferencjaUslugiDostawyWza Wybierz(System.Collections.Generic.List<ReferencjaUslugiDostawyWza> referencje)
        {
            // The references pass through AllegroHelpers.GetUnikalneReferencje. Each one is
            // wrapped with its NazwaUslugi as the displayed label and itself as Obiekt, which the
            // final cast unpacks.
            var uslugiPrezentacyjne = AllegroHelpers.GetUnikalneReferencje(referencje)
                .Select(x =>
                {
                    return new ObiektDoWyboru
                    {
                        Obiekt = x,
                        NazwaWyswietlana = x.NazwaUslugi,
                    };
                })
                .Cast<IObiektDoWyboru>()
                .ToList();

            var viewModel = new WybierzObiektViewModel("Wybierz usługę dostawy", uslugiPrezentacyjne);

            _windowService.ShowWindow(viewModel, "Wybór usługi");

            // Returning null instead of throwing leaves cancellation handling to the caller;
            // WyborUslugiWzaDoListu turns it into a KomunikatException.
            if (viewModel.CzyZapisany == false)
            {
                return null;
            }

            return (ReferencjaUslugiDostawyWza)((ObiektDoWyboru)viewModel.WybranyObiekt).Obiekt;
        }
    }
}
