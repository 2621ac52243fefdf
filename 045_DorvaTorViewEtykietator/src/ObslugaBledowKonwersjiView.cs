/*
 * Asks the user whether to continue when processing reported errors, showing the collected error
 * text in a Yes/No warning box, and lets processing go on in every case except an explicit No.
 */
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Windows;

namespace DorvaTor.View.Etykietator
{
    public class ObslugaBledowKonwersjiView : IObslugaBledowKonwersji
    {
        private IMessageBoxService _messageService;
        private IWindowService _windowService;

        public ObslugaBledowKonwersjiView(IWindowService windowService, IMessageBoxService messageService)
        {
            _windowService = windowService;
            _messageService = messageService;
        }

        /// <summary>
        /// Returns true at once, with no dialog, when the container is null or empty. Otherwise it
        /// shows the text from GetKomunikat between a fixed header and question, and returns false
        /// only when the user answers No.
        /// </summary>
        public bool CzyKontynuowac(IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (bledyPrzetwarzania != null && bledyPrzetwarzania.Any())
            {
                var tekst = bledyPrzetwarzania.GetKomunikat();

                var czyKontynuowac = _messageService.Show("Przy przetwarzaniu listu wystąpiły następujące błędy:" + Environment.NewLine + tekst + Environment.NewLine + "Czy chcesz kontyuować i poprawić dane?",
                                           "Blędy przetwarzania", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                if (czyKontynuowac == MessageBoxResult.No)
                    return false;

                return true;
            }

            return true;
        }
    }
}
