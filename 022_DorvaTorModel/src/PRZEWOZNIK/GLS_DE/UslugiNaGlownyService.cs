/*
 * Merges the services of several GLS DE parcels into one UslugiGlsDe. Amounts are summed, and
 * ReferencjaPobrania and ParcelShopId values are joined with ";". Each yes/no service is set when
 * any parcel has it, and the earliest non-blank express hour is kept.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    public class UslugiNaGlownyService
    {
        /// <summary>
        /// An empty list yields zero amounts, all flags false, Express at Brak and a null
        /// ExpressHour. A null list, or any parcel whose Uslugi is null, makes these LINQ calls
        /// throw.
        /// </summary>
        public static UslugiGlsDe Agreguj(List<PaczkaGlsDe> paczki)
        {
            var uslugi = new UslugiGlsDe()
            {
                KwotaPobrania = paczki.Sum(x => x.Uslugi.KwotaPobrania),
                
            };
            var referencjeProtokolu = paczki.Select(x => x.Uslugi.ReferencjaPobrania).ToList();
            uslugi.ReferencjaPobrania = Laczenie.ZlaczStringi(referencjeProtokolu, ";");
            uslugi.DoreczenieDoSklepu = paczki.Any(x => x.Uslugi.DoreczenieDoSklepu);
            uslugi.DoreczenieDoParcelShop = paczki.Any(x => x.Uslugi.DoreczenieDoParcelShop);
            var parceShopIds = paczki.Select(x => x.Uslugi.ParcelShopId).ToList();
            uslugi.ParcelShopId = Laczenie.ZlaczStringi(parceShopIds, ";");

            uslugi.AddOnliability = paczki.Sum(x => x.Uslugi.AddOnliability);
            uslugi.Guaranteed24 = paczki.Any(x => x.Uslugi.Guaranteed24);
            uslugi.FlexDelivery = paczki.Any(x => x.Uslugi.FlexDelivery);
            uslugi.ThinkGreen = paczki.Any(x => x.Uslugi.ThinkGreen);
            uslugi.DocumentReturn = paczki.Any(x => x.Uslugi.DocumentReturn);
            uslugi.Proof = paczki.Any(x => x.Uslugi.Proof);
            uslugi.PrivateDelivery = paczki.Any(x => x.Uslugi.PrivateDelivery);
            uslugi.ExWorks = paczki.Any(x => x.Uslugi.ExWorks);
            uslugi.Exchange = paczki.Any(x => x.Uslugi.Exchange);
            // Any express level on any parcel becomes Express.
            uslugi.Express = paczki.Any(x => x.Uslugi.Express != ENUMS.UlsugaExpressGlsDe.Brak)
                ? ENUMS.UlsugaExpressGlsDe.Express
                : ENUMS.UlsugaExpressGlsDe.Brak;

            // Blank hours are skipped, then the smallest string wins, so "12:00", "08:30" and ""
            // give "08:30". If every hour is blank, FirstOrDefault gives null, which replaces the
            // constructor's "00:00".
            uslugi.ExpressHour = paczki.Where(x => !string.IsNullOrWhiteSpace(x.Uslugi.ExpressHour)).Select(x => x.Uslugi.ExpressHour).OrderBy(x => x).FirstOrDefault();

            return uslugi;
        }
    }
}
