/*
 * Applies the action attached to a matched exclusion when a document is checked: it stops the
 * document with a KomunikatException, lets it through, or shows a warning through the injected
 * message service. Both the exception text and the warning combine the document number, the
 * shipping address and the entry's GetKomunikat text.
 */
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.COMMON;
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.SLOWNIKI
{
    public class WykonanieOperacjiWeryfikacjiKoduPocztowego
    {
        private readonly DorvaTor.Model.INTERFEJSY.IMessageBoxService _messageService;
        public WykonanieOperacjiWeryfikacjiKoduPocztowego(DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService)
        {
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
        }

        /// <summary>
        /// Blokada always throws. BlokadaZWyjatkami throws unless the given export method is in the
        /// entry's DopuszczalneMetody, and names that method in the message. Ostrzezenie shows an
        /// OK dialog and returns, and Brak simply returns. Any other enum value raises a plain
        /// Exception, so the caller continues only after a normal return.
        /// </summary>
        public void Wykonaj(WyswietlanaWartoscSlownikaWykluczenKodowPocztowych wykluczenie, string adresDoWysylki, string numerDokumentu, MetodaEksportuEnum metoda)
        {
            switch (wykluczenie.Operacja)
            {
                case ENUMS.RodzajOperacjiPrzyWeryfikacjiKodu.Blokada:
                    throw new KomunikatException("Blokada kodu dla dokumentu: " + numerDokumentu + Environment.NewLine + adresDoWysylki + Environment.NewLine + wykluczenie.GetKomunikat());
                case ENUMS.RodzajOperacjiPrzyWeryfikacjiKodu.BlokadaZWyjatkami:
                    if (wykluczenie.DopuszczalneMetody.Contains(metoda)) return;
                    throw new KomunikatException("Blokada kodu dla dokumentu: " + numerDokumentu + Environment.NewLine + adresDoWysylki + Environment.NewLine + string.Format($"Metoda: {metoda}") + Environment.NewLine + wykluczenie.GetKomunikat());
                case ENUMS.RodzajOperacjiPrzyWeryfikacjiKodu.Ostrzezenie:
                    _messageService.Show("Ostrzeżenie kodu dla dokumentu: " + numerDokumentu + Environment.NewLine + adresDoWysylki + Environment.NewLine + wykluczenie.GetKomunikat(), "Ostrzeżenie dla kodu", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    break;
                case ENUMS.RodzajOperacjiPrzyWeryfikacjiKodu.Brak:
                    break;
                default:
                    throw new Exception($"Brak zdefiniowanej obslugi dla rodzaju akcji na wykluczonym kodzie pocztowym: {wykluczenie.Operacja}");
            }
        }
    }
}
