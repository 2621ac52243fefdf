/*
 * Answers status queries for a stored shipment. It loads the shipment through IHistoriaGlsDe and
 * picks a tracking reference, then asks GlsDeApiService for tracking data and turns the first
 * returned parcel into a RekordStatusu. Whether that status is final depends only on the parcel's
 * event codes.
 */
namespace DorvaTor.External.GlsDe
{
    using MODEL;
    using Model.PRZEWOZNIK.GLS_DE;
    using Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
    using ModelSTD.COMON;
    using ModelSTD.INTERFEJSY;
    using ModelSTD.LOGER;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GlsDeTrackingService : ISerwisStatusow
    {
        KontoGlsDe _konto;
        GlsDeApiService _api;
        IHistoriaGlsDe _historia;

        public GlsDeTrackingService(KontoGlsDe konto, IHistoriaGlsDe historia)
        {
            _konto = konto;
            _historia = historia;
            // One API service is built from the same account and reused for every query.
            _api = new GlsDeApiService(_konto);
        }




        /// <summary>
        /// Returns null when the API gives no response or any step inside the try fails, and logs
        /// the error instead of throwing. The id conversion and the history lookup run before the
        /// try, so their exceptions reach the caller.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string idListu)
        {
            var id = Convert.ToInt32(idListu);

            var list = _historia.GetListGlsDe(id);
            var trackingId = list.IdTrackingu;
            if (string.IsNullOrWhiteSpace(trackingId))
            {
                // A blank shipment-level tracking id falls back to the first parcel's id.
                trackingId = list.Paczki[0].IdTrackingu;
            }
            try
            {
                var response = _api.PobierzStatus(trackingId);
                if (response == null)
                {
                    return null;
                }

                return new RekordStatusu()
                {
                    SymbolStatusu = response.parcels[0].status,
                    DataStatusu = DateTime.Parse(response.parcels[0].timestamp),
                    CzyKonczacy = CzyKonczacy(response.parcels[0]),
                };
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad(err);
                return null;
            }
        }

        /// <summary>
        /// Sprawdzamy czy przesyłka została dostarczona
        /// </summary>
        bool CzyKonczacy(ParcelStatus status)
        {

            var statusyKoncowe = new List<string>()
            {
                "3.0"
            };
            if (status == null)
            {
                return false;
            }

            if (status.events == null || !status.events.Any())
            {
                return false;
            }

            // lecimy po wszystkich web status szukając statusu koncowe
            foreach (var itemInput in status.events.Select(x => x.code).ToList())
            {
                if (statusyKoncowe.Contains(itemInput))
                {
                    return true;
                }
            }
            return false;
        }


        public List<RekordStatusu> PobierzWszystkie(string idListu)
        {
            throw new NotSupportedException();
        }
    }
}
