/*
 * Sends WzA consignments and fetches their labels through the Allegro account that the WzA account
 * points to. Both public methods first look for the Allegro account whose ID equals the WzA
 * account's IdKontaAllegro. If there is none, they return an error state naming the WzA account
 * and the searched ID. An API instance is then obtained from WzaApiFactory, using the token-saving
 * dependency and the account's new-API flag.
 */
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using System;
using System.Linq;
using DorvaTor.External.Allegro;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoWzaBezView : IWzaZEtykietatora
    {
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly IHisotoriaAllegroZapiszToken _zapisTokenuAllegro;
        private readonly IHIstoriaAllegroPobieranieKont _pobieranieKontAllegro;

        public DoWzaBezView(IObslugaBledowKonwersji obslugaBledowKonwersji, IHisotoriaAllegroZapiszToken zapisTokenuAllegro, IHIstoriaAllegroPobieranieKont pobieranieKontAllegro)
        {
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new System.ArgumentNullException(nameof(obslugaBledowKonwersji));
            _zapisTokenuAllegro = zapisTokenuAllegro ?? throw new System.ArgumentNullException(nameof(zapisTokenuAllegro));
            _pobieranieKontAllegro = pobieranieKontAllegro ?? throw new System.ArgumentNullException(nameof(pobieranieKontAllegro));
        }

        public StanPrzygotowaniaListu ZapiszList(ListWza list, KontoWza konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var kontoAllegro = GetKonto(konto);
            if (kontoAllegro == null)
            {
                return new StanPrzygotowaniaListu()
                {
                    Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej,
                    Bledy = { string.Format("Brak konta allegro dla konta WzA: {0}, id szukanego konta Allegro: {1}", konto.Nazwa, konto.IdKontaAllegro) }
                };
            }

            // The Allegro account is resolved before the conversion-error check. A missing account
            // is therefore reported even when conversion errors exist, and those errors are not
            // returned in that case.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            var api = WzaApiFactory.Get(kontoAllegro, _zapisTokenuAllegro, konto.CzyNoweAPI);
            // The wait time, number of attempts and phone-number cleanup all come from the WzA
            // account, so the same consignment can be retried differently per account.
            return api.ZapiszListZOczekiwaniem(list, konto.CzasOczekiwania, konto.LiczbaProb, konto.CzyOczyszczacNumerTelefonu);
        }

        private KontoAllegro GetKonto(KontoWza konto)
        {
            // Loads the full account list on every call and takes the first match by ID; with
            // duplicate IDs the earlier entry wins, and with no match the result is null.
            return _pobieranieKontAllegro.PobierzKonta().FirstOrDefault(x => x.ID == konto.IdKontaAllegro);
        }

        /// <summary>
        /// Unlike ZapiszList, no conversion-error check is made here. The label is looked up by the
        /// consignment's IdAllegro in the requested format.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(ListWza list, KontoWza konto, FormatEtykietyWza format)
        {
            var kontoAllegro = GetKonto(konto);
            if (kontoAllegro == null)
            {
                var stanEtykiety = new StanOdpowiedziPobraniaPliku();
                stanEtykiety.Status = StatusPobraniaEtykiety.Blad;
                stanEtykiety.Bledy.Add(string.Format("Brak konta allegro dla konta WzA: {0}, id szukanego konta Allegro: {1}", konto.Nazwa, konto.IdKontaAllegro));
                return stanEtykiety;
            }
            var api = WzaApiFactory.Get(kontoAllegro, _zapisTokenuAllegro, konto.CzyNoweAPI);
            return api.PobierzEtykiete(list.IdAllegro, format);
        }
    }
}
