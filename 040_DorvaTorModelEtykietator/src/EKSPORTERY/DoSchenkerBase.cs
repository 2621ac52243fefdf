/*
 * Provides the shared printing step for Schenker exporters. Drukuj creates a Schenker API service
 * from the account and the packaging dictionary. It then fetches the label, the waybill or both,
 * depending on the format, and merges each partial response into one combined file result. The
 * packaging dictionary is required at construction and is passed to every API service created
 * here.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using System.Collections.Generic;
using DorvaTor.External.Schenker;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public abstract class DoSchenkerBase
    {

        readonly List<DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.OpakowanieSchenker> _slownikOpakowan;

        protected DoSchenkerBase(List<DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.OpakowanieSchenker> slownikOpakowan)
        {
            _slownikOpakowan = slownikOpakowan ?? throw new System.ArgumentNullException(nameof(slownikOpakowan));
        }

        /// <summary>
        /// Only the account is null-checked; numerListu is passed unchanged to each API request.
        /// </summary>
        public StanLaczonyOdpowiedziPobraniaPlikow Drukuj(string numerListu, DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.KontoSchenker konto, FormatWydrukuSchenker format)
        {
            if (konto == null)
            {
                throw new System.ArgumentNullException(nameof(konto));
            }

            // A new service is created per call, and each one gets the same dictionary list object
            // held by this instance.
            var api = new SchenkerApiService(konto, _slownikOpakowan);

            

            var pliki = new StanLaczonyOdpowiedziPobraniaPlikow();
            // EtykietaList satisfies both checks, so the label and the waybill are both fetched
            // and joined in one result; any other format value yields an empty result.
            if (format == FormatWydrukuSchenker.Etykieta ||
                format == FormatWydrukuSchenker.EtykietaList)
            {
                var etykieta = api.PobierzEtykiete(numerListu);
                pliki.DodajCzesciowa(etykieta);
            }
            if (format == FormatWydrukuSchenker.LP ||
                format == FormatWydrukuSchenker.EtykietaList)
            {
                var list = api.PobierzListPrzewozowy(numerListu);
                pliki.DodajCzesciowa(list);
            }

            return pliki;
        }
    }
}
