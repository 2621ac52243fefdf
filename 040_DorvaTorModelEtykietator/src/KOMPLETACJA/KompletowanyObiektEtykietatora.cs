/*
 * Wraps the fixed parameters read from a source so they can take part in completion as an
 * IKompletowanyDokument. The document data, the source data and the recipient address are all read
 * from the one held parameters object, and no additional sources are offered.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KOMPLETACJA
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.KOMPLETACJA;
    using DorvaTor.ModelSTD.COMMON;

    public class KompletowanyObiektEtykietatora : IKompletowanyDokument
    {
        private readonly OdczytaneParametryStaleZeZrodla _parametry;

        public KompletowanyObiektEtykietatora(OdczytaneParametryStaleZeZrodla parametry)
        {
            // A null parameters object is rejected here, so every getter below can dereference
            // _parametry without its own check.
            _parametry = parametry ?? throw new ArgumentNullException(nameof(parametry));
        }

        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            return new DanaKompletowanegoDokumentu
            {
                NumerDokumentu = _parametry.Parametry.NumerObiektu,
                NumerReferencyjny = _parametry.Parametry.IdObiektu,
                AdresOdbiorcy = _parametry.Odbiorca.GetAdres()
            };
        }

        public DaneZrodla GetDaneZrodla()
        {
            return _parametry.GetDaneZrodla();
        }

        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            return new List<DaneZrodla>();
        }

        public void AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
        }
    }
}
