/*
 * Turns label requests into form posts and each reply into a GetStickerResponse. GetSticker sends
 * one packcode to getsticker, and GetStickers sends every code in packcodes to getstickers. Both
 * end in Pobierz, which downloads the reply and lets InpostService.ZapiszPdf save the PDF or
 * extract the error.
 */
using System.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Fetches labels: getsticker for one parcel, getstickers for several in one PDF.
    /// </summary>
    public class GetStickerService
    {
        string UrlSrodowiska;

        public GetStickerService(string urlSrodowiska)
        {
            UrlSrodowiska = urlSrodowiska;
        }

        public GetStickerResponse GetSticker(GetStickerRequest request)
        {
            string dane = InpostService.Dane(request.email, request.haslo, "packcode", request.packcode, "labelType", request.labelType);
            return Pobierz(UrlSrodowiska + "getsticker", dane);
        }

        public GetStickerResponse GetStickers(GetStickerRequest request)
        {
            // Each code becomes a repeated packcodes[] pair, e.g. {"A","B"} gives
            // packcodes[]=A&packcodes[]=B in the form; a null array sends no codes.
            string[] pary = (request.packcodes ?? new string[0]).SelectMany(x => new[] { "packcodes[]", x }).ToArray();
            string dane = InpostService.Dane(request.email, request.haslo, pary.Concat(new[] { "labelType", request.labelType }).ToArray());
            return Pobierz(UrlSrodowiska + "getstickers", dane);
        }

        private GetStickerResponse Pobierz(string url, string dane)
        {
            string typ;
            byte[] odpowiedz = InpostService.Pobierz(url, dane, out typ);
            var result = new GetStickerResponse();
            string errorKey, errorDesc;
            result.PlikEtykiety = InpostService.ZapiszPdf(odpowiedz, typ, out errorKey, out errorDesc);
            result.ErrorKey = errorKey;
            result.ErrorDesc = errorDesc;
            return result;
        }
    }
}
