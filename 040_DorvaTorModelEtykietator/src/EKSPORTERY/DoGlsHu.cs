/*
 * Runs one GLS HU export from start to finish. It resolves the carrier account by guid and export
 * method, converts the source parameters into a ListGlsHu, reads the label print settings from a
 * file, and sends the list through the injected API. Only when the API reports the list as
 * prepared does it stamp the tracking number and time, add the list to history, and store the
 * messages and label under the history ID. Any other outcome is wrapped and returned with nothing
 * written.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoGlsHu
    {
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _ustawienia;
        private readonly Model.INTERFEJSY.IHistoriaDodajList _historiaListow;
        private readonly Model.INTERFEJSY.IZapisywanieDanychListu _zapisywarka;
        private readonly IGlsHuZEtykietatora _api;
        private readonly KONTA.IWyborKonta _wyborKonta;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _sloKrajow;
        private readonly POLA.IZawartoscPola _pola;
        private readonly ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaPlikowaEtykiety;

        public DoGlsHu(ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien ustawienia, Model.INTERFEJSY.IHistoriaDodajList historiaListow, IGlsHuZEtykietatora api, KONTA.IWyborKonta wyborKonta, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKrajow, POLA.IZawartoscPola pola, ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowaEtykiety, Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka)
        {
            _ustawienia = ustawienia;
            _historiaListow = historiaListow;
            _api = api;
            _wyborKonta = wyborKonta;
            _sloKrajow = sloKrajow;
            _pola = pola;
            _bledyPrzetwarzania = bledyPrzetwarzania;
            _bazaPlikowaEtykiety = bazaPlikowaEtykiety;
            _zapisywarka = zapisywarka;
        }

        public StanPrzygotowaniaListuZEtykietami Eksportuj(
            PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, 
            ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda,
            string guidPrzewoznika)
        {
            // Looks up the account by carrier guid and export method in the profile settings. A
            // null result means no account matched.
            var kontoObj = new PRZEWOZNIK.MODULY.KontaPrzewoznikaService(_ustawienia, ModelSTD.COMON.MetodyEksportu.Instance)
                .PobierzKonto(guidPrzewoznika, metoda);

            if (kontoObj == null)
            {
                return new StanPrzygotowaniaListuZEtykietami()
                {
                    Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej,
                    Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" }
                };
            }

            // The account found for this method must be a KontoGlsHu; any other type throws
            // InvalidCastException here.
            var konto = (KontoGlsHu)kontoObj;

            // The shared errors container is passed in, so the converter can add to it during
            // conversion.
            ListGlsHu list = KONWERTERY.ListGlsHuKonwerter.GetList(parametry, konto,
                _pola, _bledyPrzetwarzania, metoda);

            // The label format is read from the print settings file on every export, so changes to
            // that file apply to the next call.
            var ustawienia = _bazaPlikowaEtykiety
                .ZPliku<UstawieniaWydrukuGlsHu>(UstawieniaWydrukuGlsHu.NAZWA_PLIKU);

            var stan = _api.ZapiszList(list, konto, ustawienia.FormatEtykiety);

            if (stan.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The list is stamped with the carrier number and send time before DodajList, so
                // the history entry is added with both.
                list.SetNadanie(stan.NumerListu, DateTime.Now);

                //zapisanie bazy
                list.ID = _historiaListow.DodajList(list);
                // Messages and the label are keyed by the history ID that DodajList has just
                // returned, so these steps must follow it.
                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                _zapisywarka.ZapiszEtykiete(list.ID, stan.Plik);
                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

                // Both return paths wrap stan the same way; on success stan has just been given
                // the history ID, the list and its history record.
                return new StanPrzygotowaniaListuZEtykietami(stan);
            }

            return new StanPrzygotowaniaListuZEtykietami(stan);
        }
    }
}
