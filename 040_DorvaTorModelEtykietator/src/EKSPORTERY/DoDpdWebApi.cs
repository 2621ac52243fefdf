/*
 * Sends one shipment to DPD for an account chosen by its guid, records it in history, then
 * downloads its label in a second call. The static Eksportuj takes every service as a parameter.
 * The converter builds a ListDPD and the injected API registers it. Only a prepared shipment is
 * stamped, stored in history and has its messages saved. Its label is then fetched as A4 from a
 * DpdWebApiService for that account: success saves and attaches the file, and failure attaches the
 * download errors.
 */
using DorvaTor.External.Dpd;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.Etykietator.KONWERTERY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoDpdWebApi
    {

        /// <summary>
        /// Bezpośrednia komunikacja z przewoźnikiem bez danych z ustawień konta w formularzu. Konto wybierane po Guid.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykietami Eksportuj(OdczytaneParametryStaleZeZrodla parametry, MetodaEksportuEnum metoda, string guidPrzewoznika,
            IBazaUstawien ustawienia, IHistoriaDodajList historiaListow, IDpd api,IWyborKonta wyborKonta,IHistoriaSlownikKrajow sloKrajow, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, 
            IZawartoscPola pola, IZapisywanieDanychListu zapisywarka)
        {
            var ustawieniaApli = ustawienia.PobierzUstawienieAktualnegoProfilu<KontaDPD>(RodzajUstawienia.DpdKonta);
            var konto = wyborKonta.Wybierz(ustawieniaApli, guidPrzewoznika);

            if (konto == null)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledu($"Brak konta o guid '{guidPrzewoznika}' dla metody {metoda}");
            }

            // This cast expects the DPD settings to hold KontoDPD entries; any other type throws
            // InvalidCastException.
            KontoDPD kontoDpd = (KontoDPD)konto;

            ListDPD list = ListDpdKonwerter.GetList(parametry,kontoDpd,bledyPrzetwarzania,pola);          

            var stan = api.ZapiszList(list, kontoDpd, bledyPrzetwarzania);

            if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return new StanPrzygotowaniaListuZEtykietami(stan);
            }

            list.SetNadanie(stan.NumerListu, System.DateTime.Now);
            // The history id must exist before the messages and label are saved, because both are
            // keyed by it.
            list.ID = historiaListow.DodajList(list);
            stan.IdListuHistoria = list.ID;
            stan.NadanyList = list;
            stan.RekordHistoiiNadanegoListu = list.GetRekordHistorii(sloKrajow);
            zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());

            var wynikEtykiet = new StanPrzygotowaniaListuZEtykietami(stan);

            // Labels are fetched separately for a one-item list, and the list's
            // CzyAdresZagraniczny flag is passed along with a fixed A4 print format.
            var pobieraniePlikow = new DpdWebApiService(kontoDpd).GetEtykiety(new List<ListDPD>() { list }, list.CzyAdresZagraniczny,FormatWydrukuDpd.A4);

            if (pobieraniePlikow.Status == StatusPobraniaEtykiety.Pobrano)
            {
                zapisywarka.ZapiszEtykiete(list.ID, pobieraniePlikow.Plik);
                wynikEtykiet.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                wynikEtykiet.Pliki.Add(pobieraniePlikow.Plik);
                return wynikEtykiet;
            }

            // The shipment is already in history at this point, so the status stays
            // PrzygotowanoList even when the label download fails. In that case no label file is
            // saved, and the caller finds the download errors in Bledy.
            wynikEtykiet.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
            wynikEtykiet.Bledy = pobieraniePlikow.Bledy;
            
            return wynikEtykiet;          
        }
    }
}
