/*
 * Finds the pickup-point identifier for a document according to fixed settings. It takes either
 * the code stored on the document's delivery place or the first match of a configured regular
 * expression in the document's remarks. The static overload builds a one-off service for a single
 * call.
 */
using System;
using System.Text.RegularExpressions;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    public class PunktOdbioruWfMagService
    {
        private readonly PunktOdbioruWfMagUstawienia _ustawienia;

        public PunktOdbioruWfMagService(PunktOdbioruWfMagUstawienia ustawienia)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
        }

        public string WezZDokumentu(DokumentWfMag dokument)
        {
            if (dokument == null)
            {
                throw new ArgumentNullException(nameof(dokument));
            }

            // The delivery-place flag is checked first, so when both flags are set the remarks are
            // never searched.
            if (_ustawienia.CzyZPunktuOdbioru)
            {
                return dokument.MiejsceDostawy.KodPunktuOdbioru;
            }
            if (_ustawienia.CzyZUwagDokumentu)
            {
                if (string.IsNullOrWhiteSpace(_ustawienia.CzyZUwagDokumentuRegex))
                {
                    throw new Exception("Nie podano wyrażenia regularnego do wybrania id punktu odbioru z uwag dokumentu");
                }

                // Only the first match is used, and m.Value is the whole matched text, not a
                // capture group; pattern \d+ on remarks "punkt 123, 456" yields "123".
                Match m = Regex.Match(dokument.Uwagi, _ustawienia.CzyZUwagDokumentuRegex);

                if (!m.Success)
                {
                    return string.Empty;
                }

                return m.Value;
            }

            // With neither flag set the result is an empty string rather than null.
            return string.Empty;
        }

        public static string WezZDokumentu(DokumentWfMag dokument, PunktOdbioruWfMagUstawienia ustawienia)
        {
            PunktOdbioruWfMagService service = new PunktOdbioruWfMagService(ustawienia);
            return service.WezZDokumentu(dokument);
        }
    }
}
