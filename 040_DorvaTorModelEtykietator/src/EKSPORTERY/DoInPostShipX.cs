/*
 * Runs an InPost ShipX export in two API round trips: first it creates the shipment, then it
 * downloads the label. The account is picked by carrier guid from the current profile's ShipX
 * accounts. The source parameters are converted to a ListInPostShipX, which the creation call may
 * replace through its ref parameter. On success the list gets its number, ShipX id and parcel
 * numbers, a full copy is stored in history, and the label is fetched in the format and type read
 * from carrier fields. If the label download fails, the shipment is kept and the result is marked
 * PrzygotowanoListBladPobrania.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoInPostShipX
    {
        private readonly IBazaUstawien _ustawienia;
        private readonly Model.INTERFEJSY.IHistoriaDodajList _historiaListow;
        private readonly IInPostShipXZEtykietatora _api;
        private readonly KONTA.IWyborKonta _wyborKonta;
        private readonly POLA.IZawartoscPola _pola;
        private readonly ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _sloKrajow;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaPlikowa;
        private readonly Model.INTERFEJSY.IZapisywanieDanychListu _zapisywarka;

        public DoInPostShipX(IBazaUstawien ustawienia, Model.INTERFEJSY.IHistoriaDodajList historiaListow, IInPostShipXZEtykietatora api, KONTA.IWyborKonta wyborKonta, POLA.IZawartoscPola pola, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKrajow, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowa, Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka)
        {
            _ustawienia = ustawienia;
            _historiaListow = historiaListow;
            _api = api;
            _wyborKonta = wyborKonta;
            _pola = pola;
            _sloKrajow = sloKrajow;
            _bazaPlikowa = bazaPlikowa;
            _zapisywarka = zapisywarka;
        }

        public StanPrzygotowaniaListuZEtykietami DoShipX(PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, string guidPrzewoznika, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            KontaInPostShipX konta = _ustawienia.PobierzUstawienieAktualnegoProfilu<KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta);

            // If Wybierz finds no account for the guid, an error state is returned before any
            // conversion or API call.
            ModelSTD.INTERFEJSY.IKontoDostepowe kontoFaktyczne = _wyborKonta.Wybierz(konta, guidPrzewoznika);

            if (kontoFaktyczne == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // The selected account must be a KontoInPostShipX; any other type throws
            // InvalidCastException.
            KontoInPostShipX konto = (KontoInPostShipX)kontoFaktyczne;

            // The field checker is created here but only read after a successful creation, to
            // choose the label format and type.
            POLA.SprawdzService sprawdz = new POLA.SprawdzService(_pola, konto, bledyPrzetwarzania, metoda);


            ListInPostShipX list = KONWERTERY.ListInPostShipXKonwerter.GetListInPost(metoda, parametry, konto, _pola, _bazaPlikowa, bledyPrzetwarzania);


            // Through ref the API can swap in a different list instance, and every later step uses
            // whichever list it leaves.
            var stan = _api.ZapiszList(ref list, konto, bledyPrzetwarzania);

            if (stan.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.IdShpX = stan.IdListuOperator;

                // Parcel numbers from the response are assigned before the full conversion, so the
                // history copy carries them.
                list.PrzydzielNumeryPaczek(stan.Podpaczki);

                var listFull = ListInPostShipXFullKonwerter.Konwertuj(list);

                list.ID = _historiaListow.DodajList(listFull);
                // The history ID is copied to listFull too, because the history record below is
                // built from listFull, not from list.
                listFull.ID = list.ID;

                stan.IdListuHistoria = list.ID;
                stan.NadanyList = list;
                stan.RekordHistoiiNadanegoListu = listFull.GetRekordHistorii(_sloKrajow);

                // Messages are saved before the label request, so they stay stored even if the
                // download fails.
                _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

                // Unset fields fall back to the Normal type and Pdf.
                var formEtykiety =
                    sprawdz.CzyUstawione(POLA.IdPolaPrzewoznika.InPostShipXFormatEtykiety)
                    ? sprawdz.WezEnum<FormatEtykietyShipXEnum>(POLA.IdPolaPrzewoznika.InPostShipXFormatEtykiety)
                    : FormatEtykietyShipXEnum.Normal;

                var rodzEtykiety =
                    sprawdz.CzyUstawione(POLA.IdPolaPrzewoznika.InPostShipXRodzajEtykiety)
                    ? sprawdz.WezEnum<RodzajEtykietyShipXEnum>(POLA.IdPolaPrzewoznika.InPostShipXRodzajEtykiety)
                    : RodzajEtykietyShipXEnum.Pdf;

                // The label request passes both the ShipX id and the carrier number returned by
                // the creation call.
                var stanEtykiety = _api.PobierzEtykiete(stan.IdListuOperator, stan.NumerListu, konto, formEtykiety, rodzEtykiety);
                if (stanEtykiety.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                {
                    // The label goes into history only when the download succeeded.
                    _zapisywarka.ZapiszEtykiete(list.ID, stanEtykiety.Plik);

                    var stanListu = new StanPrzygotowaniaListuZEtykietami(stan);
                    stanListu.Pliki.Add(stanEtykiety.Plik);

                    // The label call's request and response are attached to the returned state.
                    stanListu.ZapiszRequestResponse(stanEtykiety.Request, stanEtykiety.Response);
                    return stanListu;
                }
                else
                {
                    var stanListu = new StanPrzygotowaniaListuZEtykietami(stan);

                    // The shipment already exists and is in history; this status records that only
                    // the label download failed.
                    stanListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                    stanListu.Bledy.AddRange(stanEtykiety.Bledy);
                    stanListu.Pliki.Add(stanEtykiety.Plik);

                    stanListu.ZapiszRequestResponse(stanEtykiety.Request, stanEtykiety.Response);
                    return stanListu;
                }
            }

            // Any non-success status from the creation call is returned without writing history or
            // fetching a label.
            return new StanPrzygotowaniaListuZEtykietami(stan);
        }
    }
}
