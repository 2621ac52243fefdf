using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.InPost.WebTrucker
{
    /// <summary>
    /// Status lookup of InPost courier consignments by the history record's Id: the consignment comes from the
    /// history, the account from the InPost settings by the consignment's GuidKonta, the events from WebTruckerService.
    /// </summary>
    public class TrackingInPostService : ISerwisStatusowV2
    {
        private readonly IHistoriaInPostService _historia;
        private readonly List<KontoInPsot> _konta;

        /// <summary>
        /// Accounts of all InPost setting entries are merged; an entry that does not decode is skipped.
        /// </summary>
        public TrackingInPostService(IHistoriaInPostService historia, IBazaUstawien ustawienia)
        {
            _historia = historia;
            _konta = (ustawienia.PobierzUstawienia(RodzajUstawienia.InPostKonta) ?? new List<ModelSTD.USTAWIENIA.Ustawienie>())
                .Select(x => x.Dekoduj<UstawieniaInPost>()).Where(x => x?.Konta != null).SelectMany(x => x.Konta).ToList();
        }

        /// <summary>
        /// The newest event, or null when the consignment, its account or any event is missing.
        /// </summary>
        public RekordStatusu SprawdzOstatni(int idListu)
        {
            return PobierzWszystkie(idListu).OrderByDescending(x => x.DataStatusu).FirstOrDefault();
        }

        /// <summary>
        /// All events; empty when the consignment or its account is missing or the call failed.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(int idListu)
        {
            ListInPost list = _historia.GetListInPost(idListu);
            KontoInPsot konto = list == null ? null : _konta.FirstOrDefault(x => string.Equals(x.Id, list.GuidKonta, StringComparison.OrdinalIgnoreCase));
            if (konto == null)
            {
                Loger.Instance.ZalogujWaznaInformacje($"List {idListu} - nie znaleziono listu InPost lub jego konta {list?.GuidKonta}");
                return new List<RekordStatusu>();
            }
            return new WebTruckerService(konto).PobierzStatusy(list.NumerListu);
        }
    }
}
