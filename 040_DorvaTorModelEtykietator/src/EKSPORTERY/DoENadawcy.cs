/*
 * Sends one shipment to Poczta Polska for an account chosen by its guid, stores it in history,
 * then fetches its labels. ListPocztaKonwerter turns the source parameters into a PrzesylkaType
 * using pickup point search, the country dictionary and file settings. The API prepares the
 * shipment in the account's active buffer, if there is one. On success a separate history record
 * is built from the shipment and its subparcel numbers, saved, and its messages stored. Labels are
 * then pulled from the buffer by the operator's guid and saved under the history id.
 */
using System.Collections.Generic;
using DorvaTor.External.PocztaPolska;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DaneNadania = DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoENadawcy
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika,
            IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IHistoriaSlownikKrajow sloKrajow, IPocztaZEtykietatora api,IWyborKonta wyborKonta,
            IZawartoscPola pola,IPunktyOdbioruV2 wyszukiwarkaPlacowekOdbioru, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, IZapisywanieDanychListu zapisywarka,IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            var kontaPocztyPolskiej = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);

            var konto = wyborKonta.Wybierz(kontaPocztyPolskiej, guidPrzewoznika);

            if (konto==null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            KontoPocztyPolskiej kontoPP = (KontoPocztyPolskiej)konto;
            
            var zrodloZawartosci = new ListPocztaKonwerter(bledyPrzetwarzania, wyszukiwarkaPlacowekOdbioru,sloKrajow, pola,bazaUstawienPlikowych) ;

            PrzesylkaType list = zrodloZawartosci.GetList(parametry,kontoPP,metoda);

            list.Metoda = metoda;

            // A missing active set gives buffer 0. For example, idBufor 7 passes 7 and true to the
            // label download below, while no active set passes 0 and false.
            var bufor = kontoPP.AktywnyZbior?.idBufor ?? 0;

            // The shipment is passed by ref, so the API can replace the object; later steps read
            // the one it hands back.
            var stan = api.PrzygotujList(ref list, bufor, kontoPP, bledyPrzetwarzania);

            if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(stan);
            }
            
            // The operator's id is kept in guid because the label download below looks the
            // shipment up by it.
            list.guid = stan.IdListuOperator;

            // History stores a separate record built from the shipment and its subparcel numbers,
            // not the PrzesylkaType itself. Source data, time and account are added before the
            // number is set.
            var rekorsNadanej = RekordListuPocztyKonwerter.KonwertujZUstawienienNumerowPaczek(list, stan.Podpaczki);
            rekorsNadanej.ZapiszDaneZrodla(parametry.GetDaneZrodla(),System.DateTime.Now,konto);
            rekorsNadanej.SetNadanie(stan.NumerListu, System.DateTime.Now);

            rekorsNadanej.ID = historiaListow.DodajList(rekorsNadanej);
            stan.IdListuHistoria = rekorsNadanej.ID;
            stan.NadanyList = rekorsNadanej;
            stan.RekordHistoiiNadanegoListu = rekorsNadanej.GetRekordHistorii(sloKrajow);

            zapisywarka.ZapiszKomunikaty(rekorsNadanej.ID, stan.GetStanKomunikacji());

            var stanPlikow = api.PobierzEtykietyZBufora(new List<string>() { list.guid }, bufor, bufor > 0, kontoPP);

            // The shipment is already in history here, so a failed download keeps the prepared
            // state and adds the download errors.
            if (stanPlikow.Status != StatusPobraniaEtykiety.Pobrano)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBleduPobrania(stan, stanPlikow.Bledy);
            }

            zapisywarka.ZapiszEtykiete(rekorsNadanej.ID, stanPlikow.Pliki);

            return StanPrzygotowaniaListuZEtykietami.DlaSukcesu(stan,stanPlikow);            
        }

    }
}
