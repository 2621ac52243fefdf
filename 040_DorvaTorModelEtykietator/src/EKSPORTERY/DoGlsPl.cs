/*
 * Sends one shipment to GLS for an account chosen by its guid and records it. The static Eksportuj
 * reads the GLS settings, picks the account and builds a ListGls with ListGlsPlKonwerter. It then
 * asks the injected API to save the shipment with a 160x100 roll PDF label. A prepared shipment is
 * stamped, given the operator's id as an int and stored in history; its messages and the returned
 * label file are then saved under the history id. Any other status is returned wrapped, as it
 * came.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public static class DoGlsPl
    {
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika,
            IBazaUstawien ustawienia,IHistoriaDodajList historiaListow, IGlsZEtykietatora api,IWyborKonta wyborKonta,IHistoriaSlownikKrajow sloKrajow, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, 
            IZapisywanieDanychListu zapisywarka)
        {
            var ustawieniaDoWydruku = ustawienia.PobierzUstawienieAktualnegoProfilu<UstawieniaGls>(RodzajUstawienia.GlsKonta);

            var konto = wyborKonta.Wybierz(ustawieniaDoWydruku, guidPrzewoznika);

            if (konto == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // This cast expects the GLS settings to hold KontoGls entries; any other type throws
            // InvalidCastException.
            KontoGls kontoGls = (KontoGls)konto;

            ListGls list = ListGlsPlKonwerter.GetList(parametry, kontoGls, pola, bledyPrzetwarzania);
            
            // The label format is fixed here, and the label comes back with the shipment as
            // stan.Plik, so no second download call is made.
            var stan = api.ZapiszList(list, FormatEtykietyGls.roll_160x100_pdf, kontoGls);

            if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(stan);
            }           

            list.SetNadanie(stan.NumerListu, System.DateTime.Now);
            // Convert.ToInt32 turns the operator's id into IdPrzygotowalni; a null id yields 0.
            list.IdPrzygotowalni = System.Convert.ToInt32(stan.IdListuOperator);
            // The stamp and IdPrzygotowalni are set before DodajList so that the history entry
            // carries them.
            list.ID = historiaListow.DodajList(list);
            stan.IdListuHistoria = list.ID;
            stan.NadanyList = list;
            stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);

            zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
            zapisywarka.ZapiszEtykiete(list.ID, stan.Plik);

            return new StanPrzygotowaniaListuZEtykietami(stan);
        }
    }
}
