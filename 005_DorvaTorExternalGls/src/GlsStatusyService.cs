/*
 * Turns parcel status answers from two SOAP services into RekordStatusu records for the
 * ISerwisStatusow contract. SprawdzOstatni asks one endpoint for the latest status, parses its
 * date and time, and looks its text up in a fixed status table to add a code and an ending flag.
 * PobierzWszystkie asks the other endpoint for the full history and maps every entry without that
 * lookup. Each call builds its own binding and client from the static endpoint strings. The only
 * state shared between calls is the status table, built once per instance in the constructor, and
 * those two strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;

using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.INTERFEJSY;
using RekordStatusu = DorvaTor.ModelSTD.COMON.RekordStatusu;

namespace DorvaTor.External.Gls
{
    /// <summary>
    /// Each instance holds its own copy of the status table, so creating one instance and reusing
    /// it avoids rebuilding the list.
    /// </summary>
    public class GlsStatusyService : ISerwisStatusow
    {
       
        /// <summary>
        /// Public, static and writable: each call reads the current value when it builds its
        /// EndpointAddress, so assigning it redirects every later call from every instance.
        /// </summary>
        public static string EndpointOstatni = "http://statusy.gls-poland.com.pl/soap_stat.php";
        /// <summary>
        /// Read only by PobierzWszystkie, whose client type expects the all-statuses response
        /// shape.
        /// </summary>
        public static string EndpointWszystkie = "http://statusy.gls-poland.com.pl/soap_stat_all.php";

        public GlsStatusyService()
        {
            // SprawdzOstatni searches this list, so it has to be filled before any lookup runs.
            ListaStatusow = GetStatusy();
        }

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        private List<StatusGls> ListaStatusow { get; set; }

        /// <summary>
        /// Returns null when the service reports a blank status. Otherwise it returns a record
        /// whose DataStatusu is set only if a date came back. A date or time in an unexpected
        /// format makes ParseExact throw FormatException to the caller.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            // 2147483647 is Int32.MaxValue, the largest limit the binding accepts, so responses
            // are never rejected for size; the WCF default is 65536 bytes.
            var binding = new BasicHttpBinding {MaxReceivedMessageSize = 2147483647};
            var endpointAddress = new EndpointAddress(EndpointOstatni);

            var client = new STATUSY.OSTATNI.s_statusyPortTypeClient(binding, endpointAddress);
            // Added before the first call because ClientBase reads endpoint behaviors when it
            // opens the channel on that call; adding one later would not affect this client.
            client.Endpoint.Behaviors.Add(new InspectorBehavior());

            // Synchronous call; communication errors and SOAP faults reach the caller as
            // exceptions, since nothing here catches them.
            var respons = client.f_Statusy(numerListu);
            
           

            // Null, empty or whitespace-only status text counts as no status and leads to the null
            // return below.
            if (!string.IsNullOrWhiteSpace(respons.status))
            {
                var rekord = new RekordStatusu();

                // Keeps the text as received, padding included; only the lookup below trims it.
                rekord.OpisStatusu = respons.status;
                
                if (!string.IsNullOrWhiteSpace(respons.data))
                {
                    if (!string.IsNullOrWhiteSpace(respons.godzina))
                    {
                        // Date and time are joined with one space and must match the pattern
                        // exactly, with a two-digit 24-hour hour and minutes; extra parts such as
                        // seconds make ParseExact throw.
                        rekord.DataStatusu = DateTime.ParseExact(respons.data + " " + respons.godzina, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        rekord.DataStatusu = DateTime.ParseExact(respons.data, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    }
                }

                // Local clock time of the mapping, not of the status event.
                rekord.DataAktualizacji = DateTime.Now;

                // Ordinal, case-sensitive equality between Opis and the trimmed response; only the
                // response side is trimmed. If several entries share the same Opis, the one listed
                // first wins.
                var status = ListaStatusow.FirstOrDefault(x => x.Opis == respons.status.Trim());

                // With no match, SymbolStatusu and CzyKonczacy keep whatever values RekordStatusu
                // starts with.
                if (status != null)
                {
                    // The integer code becomes its plain decimal text, for example 2011 becomes
                    // "2011".
                    rekord.SymbolStatusu = status.Kod.ToString();
                    rekord.CzyKonczacy = status.CzyKonczacy;
                }

                return rekord;
            }

            return null;
        }

        /// <summary>
        /// Returns one record per history entry, in the order the service sends them. A null
        /// response, a null array or an empty array all give null rather than an empty list.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu) 
        {
            var binding = new BasicHttpBinding {MaxReceivedMessageSize = 2147483647};
            var endpointAddress = new EndpointAddress(EndpointWszystkie);

            var client = new STATUSY.WSZYSTKIE.s_statusyPortTypeClient(binding, endpointAddress);
            client.Endpoint.Behaviors.Add(new InspectorBehavior());

            var respons = client.f_Statusy(numerListu);

            // All three checks are needed: the array can be absent or empty even when a response
            // object exists.
            if (respons != null && respons.statusy != null && respons.statusy.Length > 0)
            {
                var result = new List<RekordStatusu>();

                foreach (var status in respons.statusy)
                {
                    var rekord = new RekordStatusu();
                    // Takes the status text field rather than nr_statusu, and there is no table
                    // lookup here, so CzyKonczacy is never assigned in this loop.
                    rekord.SymbolStatusu = status.status;
                    // As in SprawdzOstatni: without a date DataStatusu stays unset, and with only a
                    // date the status time becomes midnight of that day.
                    if (!string.IsNullOrWhiteSpace(status.data))
                    {
                        // Uses the same formats as SprawdzOstatni; one malformed entry throws and
                        // stops the whole list from being returned.
                        rekord.DataStatusu = string.IsNullOrWhiteSpace(status.godzina)
                            ? DateTime.ParseExact(status.data, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                            : DateTime.ParseExact(status.data + " " + status.godzina, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                    }
                    // Each record reads the clock separately, so records in one list can differ
                    // slightly in DataAktualizacji.
                    rekord.DataAktualizacji = DateTime.Now;
                    result.Add(rekord);
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Each entry holds an integer code, two description strings and a flag. Only codes 2011,
        /// 2109, 2110 and 3010 have the flag set to true, and SprawdzOstatni copies that flag into
        /// CzyKonczacy. Many strings carry trailing spaces, and those spaces count in the equality
        /// test in SprawdzOstatni. Codes 3113 to 3119 have an empty second string. A new list is
        /// built on every call.
        /// </summary>
        private List<StatusGls> GetStatusy()
        {
            return new List<StatusGls>()
            {
            new StatusGls(1,"Odbior u nadawcy         ","Pickup at Consignor      ",false),
            new StatusGls(2,"Wejscie Oddział odbierający           ","Parcel Data Entry I-Point",false),
            new StatusGls(4,"Skan kontrolny - oddział odbierająy","Key-account Checker      ",false),
            new StatusGls(5,"Dane EDI otrzymane     ","Preadvice Key-account dat",false),
            new StatusGls(11,"Wprowadzenie Pickup      ","Data Entry OfficeReg     ",false),
            new StatusGls(15,"Paczka miedzynarodowa    ","Internation parcel number",false),
            new StatusGls(20,"Wyjscie do 'KURIER'      ","Outbound to courier subc.",false),
            new StatusGls(21,"Wejscie 'KURIER'         ","Inbound at courier subc. ",false),
            new StatusGls(30,"Zmagaz. brak dok. cel.   ","Stored,no customs  papers",false),
            new StatusGls(31,"Wyjscie paczki celnej    ","Release stored customs pc",false),
            new StatusGls(811,"Wejscie APL-'KURIER'     ","Arrival courier outbound ",false),
            new StatusGls(1001,"Przejscie HUB NORMAL     ","HUB-Flow STANDARD        ",false),
            new StatusGls(1002,"Przejscie HUB MP         ","HUB-Flow SP              ",false),
            new StatusGls(1003,"Przejscie HUB NTT        ","HUB-Flow NBGOOD          ",false),
            new StatusGls(1004,"Skan awaryjny            ","Emergency data capture   ",false),
            new StatusGls(1005,"Przejscie HUB NO_READ    ","Przejscie HUB NO_READ    ",false),
            new StatusGls(1006,"Sort. wstepne MP         ","SP-Presorting            ",false),
            new StatusGls(1007,"Przejscie RHUB           ","RHUB-Flow                ",false),
            new StatusGls(1008,"Ponowny wydruk etykiety","Label Reprint",false),
            new StatusGls(1010,"Wyjscie z HUB do 'KURIER'","Outbound HUB to courier  ",false),
            new StatusGls(1011,"Wejscie HUB-Kurier       ","Inbound HUB-courier subc.",false),
            new StatusGls(1020,"NIF-wejscie              ","NIF Inbound scan         ",false),
            new StatusGls(1021,"HUB-wejscie              ","HUB Inbound scan         ",false),
            new StatusGls(1022,"HUB-wyjscie              ","HUB Outbound scan        ",false),
            new StatusGls(1023,"NIF-wyjscie              ","NIF Outbound scan        ",false),
            new StatusGls(1024,"Posort. na zly kraj      ","Sorted to wrong country  ",false),
            new StatusGls(1025,"Przekazane do innego syst","Diverted alternat.Network",false),
            new StatusGls(1028,"Paczka w magazynie HUB   ","Parcel in HUB WHS        ",false),
            new StatusGls(1030,"Tranzyt                  ","Transit                  ",false),
            new StatusGls(2001,"Wejscie oddział doreczajacy           ","Delivery depot IB scan   ",false),
            new StatusGls(2005,"Paczka w magazynie       ","Parcel in warehouse      ",false),
            new StatusGls(2006,"Paczka zmagazynowana     ","Parcel stored in WHS     ",false),
            new StatusGls(2010,"W doreczeniu             ","Van scan on del. vehicle ",false),
            new StatusGls(2011,"Doreczona                ","Delivered                ",true),
            new StatusGls(2012,"Doreczona w innej filii  ","Delivered in other depot ",false),
            new StatusGls(2013,"Brak awizacji            ","Delivered at P.O.Box     ",false),
            new StatusGls(2015,"Doreczona - Parcel Shop  ","Delivered parcel shop    ",false),
            new StatusGls(2016,"Doreczona na poczcie     ","Delivered post office    ",false),
            new StatusGls(2017,"Ustalony termin dostawy  ","Appointed delivery       ",false),
            new StatusGls(2030,"Paczka Ident Service     ","Documents transfer       ",false),
            new StatusGls(2031,"Paczka powr. Ident Serv. ","Documents return         ",false),
            new StatusGls(2100,"Uszkodz. wejscie EPL/HUB","Damage in HUB",false),
            new StatusGls(2103,"Uszkodzona przez kuriera","Damage by courier",false),
            new StatusGls(2109,"Zdublow./bledny nr paczki","Wrong parcel number      ",true),
            new StatusGls(2110,"Paczka zutylizowana      ","Parcel destroyed         ",true),
            new StatusGls(2111,"Uszkodz. w depot","damage id Depot",false),
            new StatusGls(2113,"Uszkodz. zwrot od HVS    ","Export return            ",false),
            new StatusGls(2202,"Uzgodniony term. dostawy ","Fixed delivery appointmen",false),
            new StatusGls(2203,"Zle sortowana            ","RET: Sortingerror        ",false),
            new StatusGls(2204,"Zle kodowana             ","RET: Routingerror        ",false),
            new StatusGls(2205,"Przekierowanie","Forward",false),
            new StatusGls(2236,"Bledne uzycie statusu","Used wrong status",false),
            new StatusGls(2237,"PS Odmowa odbiorca       ","PS refused by consignee  ",false),
            new StatusGls(2245,"Brak mozliwosci dostawy","No delivery possible",false),
            new StatusGls(2246,"Identyfikacja niemozliwa ","Neg. Identification      ",false),
            new StatusGls(2247,"Brak towaru do wymiany EX","No replace device (EX)   ",false),
            new StatusGls(2248,"Brak dokumentow ID/DOR   ","Delivery data missing    ",false),
            new StatusGls(2249,"Brak gotowki             ","No payment by consignee  ",false),
            new StatusGls(2251,"Przerwa urlopowa         ","Vacation                 ",false),
            new StatusGls(2252,"Odbiorca nieobecny       ","Not in/business closed   ",false),
            new StatusGls(2253,"Koniec przyjm. towaru    ","Reception closed         ",false),
            new StatusGls(2254,"Sortowana na zla trase","Wrong sort",false),
            new StatusGls(2256,"Zly adres                ","Incorrect address        ",false),
            new StatusGls(2257,"Odb. nie przyjmuje towaru","No receipt of goods      ",false),
            new StatusGls(2258,"Odbior wlasny            ","Hold for consignee PU    ",false),
            new StatusGls(2259,"Przesylka niekompletna   ","Shipment not complete    ",false),
            new StatusGls(2263,"Brak osoby upowaznionej  ","No authorised person     ",false),
            new StatusGls(2268,"Paczka nienormatywna     ","Not system compliant     ",false),
            new StatusGls(2269,"Awizo pozostawione","advice",false),
            new StatusGls(2270,"Awizo - ref. usunieta","advice",false),
            new StatusGls(2300,"Odmowa - brak dokumentow ","Refused - documents misse",false),
            new StatusGls(2304,"Odmowa                   ","Refused by consignee     ",false),
            new StatusGls(2404,"Zwrot do nadawcy         ","Return to shipper        ",false),
            new StatusGls(2501,"Paczka wyjasniana        ","Parcel under investigatio",false),
            new StatusGls(2502,"Ponowne pozysk. podpisu","Signature needed again",false),
            new StatusGls(2503,"Wyskanowanie z LD","Deleted from Delivery List",false),
            new StatusGls(2600,"Brak miejsca             ","Bulkout - local traffic  ",false),
            new StatusGls(2800,"Brakujace/bledne dok. cel","Missing/wrong cust. docs ",false),
            new StatusGls(2801,"Eksport/odprawa celna    ","Pcl in customs process   ",false),
            new StatusGls(2802,"Brak danych celnych      ","Missing customs data     ",false),
            new StatusGls(2803,"Paczka zatrzymana        ","Parcel held for D&T      ",false),
            new StatusGls(2804,"Paczka zwoln. Przez UC   ","Customs parcel released  ",false),
            new StatusGls(2805,"Przsylka zablokowana UC  ","Del.under customs bond   ",false),
            new StatusGls(2806,"Brak upowazn. do oclenia ","Wtng clear auth importer ",false),
            new StatusGls(2807,"Paczka w urzedzie celnym ","Pcl at customs for clear.",false),
            new StatusGls(2811,"Zwrot do NIF             ","Return to I-NIF          ",false),
            new StatusGls(2812,"Zabroniony towar         ","Unacceptable goods       ",false),
            new StatusGls(2813,"Wyjasnianie adresu       ","Addressee contacted      ",false),
            new StatusGls(2815,"Zwrot przez UC           ","Returned by Customs      ",false),
            new StatusGls(2816,"Rewizja celna            ","Customs examination      ",false),
            new StatusGls(2817,"Paczka w mag. Agent Celny","Customs broker warehouse ",false),
            new StatusGls(2900,"Odebrana (skaner)        ","Pickup P&S/P&R           ",false),
            new StatusGls(2901,"P&R/P&S: Wejscie APL     ","Outbound of pick up loc. ",false),
            new StatusGls(2902,"Druk naklejki adresowej  ","P&S/P&R label printed    ",false),
            new StatusGls(2911,"Urlop                    ","Vacation                 ",false),
            new StatusGls(2912,"Odbiorca nieobecny       ","Not in/business closed   ",false),
            new StatusGls(2914,"Koniec przyjm. towaru    ","Shippers business closed ",false),
            new StatusGls(2950,"Klient niepoinformowany  ","Shipper has no info      ",false),
            new StatusGls(2951,"Przesylka niezapakowana  ","Pcl not ready for pickup ",false),
            new StatusGls(2952,"Przesylka nienormatywna  ","Pcl. excl. GLS Terms/Cond",false),
            new StatusGls(2953,"Brak przesylki           ","No parcel to pickup      ",false),
            new StatusGls(3010,"Paczka anulowana         ","Parcel cancelled         ",true),
            new StatusGls(3101,"Wejscie zaplaty          ","Receipt of payment       ",false),
            new StatusGls(3102,"Przekaz COD do klienta   ","Cashtransfer to customer ",false),
            new StatusGls(3103,"Roznice w kwotach        ","Amount differences       ",false),
            new StatusGls(3113,"DOR - zle sortowany","",false),
            new StatusGls(3114,"DOR APL - wejscie","",false),
            new StatusGls(3115,"DOR APL  - wyjscie","",false),
            new StatusGls(3116,"DOR APL - blad","",false),
            new StatusGls(3117,"DOR - powiazanie","",false),
            new StatusGls(3118,"DOR EPL - wejscie","",false),
            new StatusGls(3119,"DOR EPL - wyjscie","",false)
            };
        }
    }
}
