/*
 * Runs the whole Packeta shipment flow. It picks the account for the carrier GUID from the current
 * profile's Packeta accounts and converts the source parameters into a Packeta list. It then
 * registers the list through the injected API, records it in history, and fetches and stores the
 * label. Every step's outcome is folded into one StanPrzygotowaniaListuZEtykietami carrying
 * status, errors, files and request/response data. History and messages are saved before the label
 * is requested, so a failed label download still leaves a recorded shipment.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoPacketa
    {
        private readonly IBazaUstawien _ustawienia;
        private readonly IHistoriaDodajList _historiaListow;
        private readonly IPacketaZEtykietatora _api;
        private readonly IWyborKonta _wyborKonta;
        private readonly IZawartoscPola _pola;
        private readonly IHistoriaSlownikKrajow _sloKrajow;
        private readonly IBazaUstawienPlikowych _bazaPlikowa;
        private readonly IZapisywanieDanychListu _zapisywarka;

        public DoPacketa(IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IPacketaZEtykietatora api, IWyborKonta wyborKonta, IZawartoscPola pola, IHistoriaSlownikKrajow sloKrajow,
            IBazaUstawienPlikowych bazaPlikowa, IZapisywanieDanychListu zapisywarka)
        {
            // A missing dependency fails here with ArgumentNullException rather than later inside
            // Przygotuj.
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _historiaListow = historiaListow ?? throw new ArgumentNullException(nameof(historiaListow));
            _api = api ?? throw new ArgumentNullException(nameof(api));
            _wyborKonta = wyborKonta ?? throw new ArgumentNullException(nameof(wyborKonta));
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
            _bazaPlikowa = bazaPlikowa ?? throw new ArgumentNullException(nameof(bazaPlikowa));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
        }

        public StanPrzygotowaniaListuZEtykietami Przygotuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, String guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var kontaPacketa = _ustawienia.PobierzUstawienieAktualnegoProfilu<KontaPacketa>(RodzajUstawienia.PacketaKonta);
            // A null result from Wybierz leads to the BladLogikiBiznesowej branch at the end, and
            // nothing is converted or sent.
            var kontoDostepoweBase = _wyborKonta.Wybierz(kontaPacketa, guidPrzewoznika);

            if (kontoDostepoweBase != null)
            {
                // The cast assumes the selected account is a KontoPacketa; any other type throws
                // InvalidCastException here.
                var konto = (KontoPacketa)kontoDostepoweBase;

                var list = ListPacketaKonwerter.GetList(metoda, parametry, konto, _pola, _bazaPlikowa, bledyPrzetwarzania);

                var stanPrzygotowaniaListu = _api.ZapiszList(list, konto, bledyPrzetwarzania);

                // Both PrzygotowanoList and ZarejestrowanoListBrakNumeru are recorded in history.
                // Any other status from ZapiszList is wrapped and returned unchanged.
                if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList || stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    // The number returned by the API and the current local time are stamped on the
                    // list before it is stored.
                    list.SetNadanie(stanPrzygotowaniaListu.NumerListu, DateTime.Now);

                    // DodajList returns the history ID. It is written back to the list because the
                    // history record, the saved messages and the label below are all keyed by it.
                    list.ID = _historiaListow.DodajList(list);

                    stanPrzygotowaniaListu.IdListuHistoria = list.ID;
                    stanPrzygotowaniaListu.NadanyList = list;

                    stanPrzygotowaniaListu.RekordHistoiiNadanegoListu = list.GetRekordHistorii(_sloKrajow);

                    _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowaniaListu.GetStanKomunikacji());

                    // For ZarejestrowanoListBrakNumeru the label download is skipped, and the
                    // result is returned without files after history and messages are saved.
                    if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                        return new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);

                    var stanOdpowiedziPobraniaPliku = _api.PobierzEtykiete(list, konto);

                    if (stanOdpowiedziPobraniaPliku.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        // The label is saved under the history ID before it is handed to the
                        // caller in Pliki.
                        _zapisywarka.ZapiszEtykiete(list.ID, stanOdpowiedziPobraniaPliku.Plik);
                        var stan = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu)
                        {
                            Pliki = { stanOdpowiedziPobraniaPliku.Plik }
                        };
                        stan.ZapiszRequestResponse(stanOdpowiedziPobraniaPliku.Request, stanOdpowiedziPobraniaPliku.Response);
                        return stan;
                    }
                    else
                    {
                        // A failed download turns the result into Blad even though the list is
                        // already registered and in history. The download errors, its file and the
                        // request/response data are still carried along.
                        var stanBledu = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu) { Status = StatusPrzygotowaniaListu.Blad };
                        stanBledu.Bledy.AddRange(stanOdpowiedziPobraniaPliku.Bledy);
                        stanBledu.Pliki.Add(stanOdpowiedziPobraniaPliku.Plik);
                        stanBledu.ZapiszRequestResponse(stanOdpowiedziPobraniaPliku.Request, stanOdpowiedziPobraniaPliku.Response);
                        return stanBledu;
                    }
                }
                else
                {
                    return new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
                }
            }
            else
            {
                // The message names the requested GUID and export method so the missing account
                // can be found in settings.
                return new StanPrzygotowaniaListuZEtykietami() { Bledy = { $"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}" }, Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej };
            }
        }
    }
}
