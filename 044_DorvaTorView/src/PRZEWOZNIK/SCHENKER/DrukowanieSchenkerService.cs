/*
 * Downloads Schenker documents for a consignment that already exists, then stores them against the
 * consignment record or sends them to print, depending on two switches. The product type picks
 * which configured format applies. The format decides whether SchenkerApiService is asked for the
 * label, the waybill or both, and each downloaded file goes through the same save and print steps.
 * Both switches are read during DrukujDoListu, so they have to be set before it is called.
 */
using DorvaTor.External.Schenker;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BLEDY;
using System;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER
{
    public class DrukowanieSchenkerService
    {

        /// <summary>
        /// Print settings that supply the format for each product group and the printer names for
        /// labels and waybills.
        /// </summary>
        private UstawieniaWydrukuSchenker _ustWydruku;
        private IZapisywanieDanychListu _zapisywarka;
        private SchenkerApiService _client;

        public DrukowanieSchenkerService(UstawieniaWydrukuSchenker ustWydruku, IZapisywanieDanychListu zapisywarka, SchenkerApiService client)
        {
            _ustWydruku = ustWydruku;
            _zapisywarka = zapisywarka;
            _client = client;
        }

        /// <summary>
        /// When true, every downloaded file is stored for the consignment ID through the
        /// IZapisywanieDanychListu instance.
        /// </summary>
        public bool ZapisujEtykietyWBazie { get; set; }

        public bool DrukujPoPobraniu { get; set; }

        /// <summary>
        /// Prints through the print service built for AdminPrefs.Instance. Whether output goes
        /// straight to the printer comes from the print settings, not from the caller.
        /// </summary>
        public void DrukujEtykiety(ZwroconaEtykieta etykieta, string nazwaDrukarki)
        {
            var wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            wydrukiService.Wydrukuj(etykieta, _ustWydruku.WysylajEtykieteDoDrukarki, nazwaDrukarki);
        }

        public void DrukujDoListu(ListSchenker list)
        {
            DrukujDoListu(list.ID, list.NumerListu, list.TypProduktu);
        }

        /// <summary>
        /// Parcel and PremiumParcel use the parcel format setting, and SYSTEM and PREMIUMSYSTEM use
        /// the system setting. Any other type throws InvalidOperationException before any API call
        /// is made.
        /// </summary>
        public void DrukujDoListu(int idListu, string numerListu, TypProduktuSchenker typProduktu)
        {
            FormatWydrukuSchenker format = FormatWydrukuSchenker.Etykieta;
            if (typProduktu == TypProduktuSchenker.Parcel || typProduktu == TypProduktuSchenker.PremiumParcel)
                format = _ustWydruku.PrzesylkiPaczkowe;
            else if (typProduktu == TypProduktuSchenker.SYSTEM || typProduktu == TypProduktuSchenker.PREMIUMSYSTEM)
                format = _ustWydruku.PrzesylkiSystemowe;
            else
                throw new InvalidOperationException($"Brak ustawień wydruku Schenker dla typu produktu: {typProduktu}");

            // EtykietaList matches both this block and the next one, so it makes two API calls:
            // the label first, then the waybill.
            if (format == FormatWydrukuSchenker.Etykieta || format == FormatWydrukuSchenker.EtykietaList)
            {
                var stanOdpowiedzi = _client.PobierzEtykiete(numerListu);
                // An error status is shown to the user but does not stop the method, so the
                // waybill block below still runs. A status that is neither Blad nor Pobrano is
                // passed over without any message.
                if (stanOdpowiedzi.Status == StatusPobraniaEtykiety.Blad)
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Podczas pobierania etykiety do listu '{numerListu}' ({typProduktu}) z API DB Schenker wystąpiły problemy", stanOdpowiedzi));
                }

                if (stanOdpowiedzi.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    if (ZapisujEtykietyWBazie)
                    {
                        _zapisywarka.ZapiszEtykiete(idListu, stanOdpowiedzi.Plik);
                    }

                    if (DrukujPoPobraniu)
                    {
                        DrukujEtykiety(stanOdpowiedzi.Plik, _ustWydruku.NazwaDrukarkiEtykiet);
                    }
                }
            }


            // The waybill is stored through the same ZapiszEtykiete call as the label, but it is
            // printed on the waybill printer rather than the label printer.
            if (format == FormatWydrukuSchenker.LP || format == FormatWydrukuSchenker.EtykietaList)
            {
                var stanOdpowiedzi2 = _client.PobierzListPrzewozowy(numerListu);
                if (stanOdpowiedzi2.Status == StatusPobraniaEtykiety.Blad)
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Podczas pobierania listu przewozowego  do listu '{numerListu}' ({typProduktu}) z API DB Schenker wystąpiły problemy", stanOdpowiedzi2));
                }
                if (stanOdpowiedzi2.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    if (ZapisujEtykietyWBazie)
                    {
                        _zapisywarka.ZapiszEtykiete(idListu, stanOdpowiedzi2.Plik);
                    }

                    if (DrukujPoPobraniu)
                    {
                        DrukujEtykiety(stanOdpowiedzi2.Plik, _ustWydruku.NazwaDrukarkiLP);
                    }
                }
            }
        }
    }
}
