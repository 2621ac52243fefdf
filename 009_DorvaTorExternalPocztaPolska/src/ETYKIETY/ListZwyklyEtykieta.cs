using System;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DorvaTor.External.PocztaPolska.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.ETYKIETY
{
    /// <summary>
    /// Własna etykieta listu zwykłego (150 x 100 mm): nadawca u góry z lewej, dane umowy i data nadania
    /// u góry z prawej, adresat na dole z prawej. Brak listu (null) daje etykietę bez adresata.
    /// </summary>
    public class ListZwyklyEtykieta : XtraReport
    {
        public ListZwyklyEtykieta(RekordListuPoczty listZwykly, string daneNadawcy, string daneUmowy, DateTime dataNadania)
        {
            PageWidth = 591;
            PageHeight = 394;

            DetailBand detail = new DetailBand();
            detail.HeightF = PageHeight;
            detail.Controls.Add(new XRLabel()
            {
                LocationFloat = new PointFloat(20, 20),
                WidthF = 260,
                Text = "Nadawca:" + Environment.NewLine + daneNadawcy
            });
            detail.Controls.Add(new XRLabel()
            {
                LocationFloat = new PointFloat(320, 20),
                WidthF = 250,
                Text = daneUmowy + Environment.NewLine + "Data nadania: " + dataNadania.ToString("dd.MM.yyyy")
            });
            detail.Controls.Add(new XRLabel()
            {
                LocationFloat = new PointFloat(250, 200),
                WidthF = 320,
                Text = "Adresat:" + Environment.NewLine + AddressTypeDoAdresNaEtykiete.Konwertuj(listZwykly?.Adres)
            });
            Bands.Add(detail);
        }
    }
}
