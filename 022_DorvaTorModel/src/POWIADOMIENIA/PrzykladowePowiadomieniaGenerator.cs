/*
 * Holds the default HTML bodies offered for each notification action, each returned Base64-encoded
 * through StringUtils.TextStringToBase64String. Values are marked by tokens of the form
 * [$#NAME#$], which data objects resolve by exact string match, as TestowyDokumentZrodlowy does
 * for the DOKUMENT_ tokens in the packed-order body. The methods share no state, so each call
 * rebuilds and encodes its string.
 */
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.POWIADOMIENIA;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class PrzykladowePowiadomieniaGenerator
    {
        /// <summary>
        /// Shipment-prepared body built from LIST_ tokens. LIST_NUMER_LISTU and LIST_LINK_SLEDZENIA
        /// each occur twice, once inside the href and once as visible text, so every occurrence has
        /// to be replaced for the link and its label to agree.
        /// </summary>
        public static string GetPrzykladowaTrescDlaPrzygotowaniaListu()
        {
            // The embedded \r\n breaks only shape the stored source; in an HTML view the layout
            // comes from the p, br and H3 tags.
            string text = "<html>\r\n    <p>Witam</p>\r\n" +
                            "    <p>Informujemy, że w dniu [$#LIST_DATA_EKSPORTU#$] została przygotowana przesyłka\r\n    zawierająca zamówiony przez Państwa asortyment.</p>\r\n" +
                            "    <H3>Dane przesyłki:</H3>\r\n    Numer listu przewozowego: [$#LIST_NUMER_LISTU#$] <br />\r\n" +
                            "    Dostawca przesyłki: [$#LIST_METODA_EKSPORTU#$] <br />\r\n    Status możesz sprawdzić <a href=\"[$#LIST_LINK_SLEDZENIA#$]\">[$#LIST_NUMER_LISTU#$]</a> <br />\r\n" +
                            "    Valrelio nie zadziała przekierowanie to skopiuj link i wklej do paska adresu przeglądarki:  [$#LIST_LINK_SLEDZENIA#$]\r\n" +
                            "    <H3>Dane doręczenia:</H3>\r\n    Nazwa odbiorcy: [$#LIST_NAZWA_ODBIORCY#$] <br />\r\n" +
                            "    Kod pocztowy: [$#LIST_KRAJ_ODBIORCY#$] [$#LIST_KOD_POCZTOWY_ODBIORCY#$] <br />\r\n    Miasto: [$#LIST_MIASTO_ODBIORCY#$] <br />\r\n" +
                            "    Ulica: [$#LIST_ULICA_DOM_ODBIORCY#$] <br />\r\n    <p>Pozdrawiamy!</p>\r\n    <p>Niniejsza wiadomość została wysłana za pomocą programu DorvaTor2.</p>\r\n    </html>";
            // The caller receives Base64 text, not HTML, and has to decode it before reading or
            // editing the template.
            return StringUtils.TextStringToBase64String(text);
        }
        /// <summary>
        /// Order-added body using ZLECENIE_ tokens: save and acceptance dates, order and external
        /// numbers, the expected completion date, the delivery address with phone, and three
        /// contact addresses for delivery, recipient and ordering party.
        /// </summary>
        public static string GetPrzykladowaTrescDlaDodaniaZlecenia()
        {
            string text = "<html>\r\n<p>Witam</p>\r\n<p>Informujemy, że w dniu [$#ZLECENIE_DATA_ZAPISU#$] została rozpoczęta obsługa zlecenia przekazanego w dniu [$#ZLECENIE_DATA_PRZYJECIA#$]</p>\r\n" +
                            "<H3>Dane przesyłki:</H3>\r\nNumer zlecenia: [$#ZLECENIE_NUMER#$] <br />\r\nOpis dodatkowy: [$#ZLECENIE_NUMER_ZEWNETRZNY#$] - [$#ZLECENIE_PODTYTUL#$] <br />\r\n<br />\r\n" +
                            "Przewidujemy, że zlecenie zostanie zrealizowane do dnia [$#ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI#$] <br />\r\n\r\n" +
                            "<H3>Dane miejsca dostawy:</H3>\r\nNazwa odbiorcy: [$#ZLECENIE_DOSTAWA_NAZWA#$] <br />\r\n" +
                            "Kod pocztowy: [$#ZLECENIE_DOSTAWA_KOD_KRAJU#$] [$#ZLECENIE_DOSTAWA_KOD_POCZTOWY#$] <br />\r\n" +
                            "Miasto: [$#ZLECENIE_DOSTAWA_MIASTO#$] <br />\r\nAdres: [$#ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL#$] <br />\r\nTelefon: [$#ZLECENIE_DOSTAWA_TELEFON#$] <br />\r\n<br />\r\nAdresy kontaktowe: <br/>\r\n" +
                            "- dostawy: [$#ZLECENIE_DOSTAWA_EMAIL#$] <Br />\r\n" +
                            "- odbiorcy: [$#ZLECENIE_ODBIORCA_EMAIL#$] <br />\r\n" +
                            "- zleceniodawca: [$#ZLECENIE_ZLECENIODAWCA_EMAIL#$] <br />\r\n" +
                            "\r\n<p>Pozdrawiamy!</p>\r\n<p>Niniejsza wiadomość została wysłana za pomocą programu DorvaTor2.</p>\r\n</html>";
            return StringUtils.TextStringToBase64String(text);
        }
        /// <summary>
        /// Status-assigned body that combines shipment LIST_ tokens with STATUS_ tokens for kind,
        /// description, state date and insertion date. STATUS_DATA_WSTAWIENIA appears both in the
        /// opening sentence and in the status block.
        /// </summary>
        public static string GetPrzykladowaTrescDlaStatusuListu()
        {
            string text = "<html>\r\n<p>Witam</p>\r\n<p>Informujemy, że w dniu [$#LIST_DATA_EKSPORTU#$] została przygotowana przesyłka\r\nzawierająca zamówiony przez Państwa asortyment.</p>\r\n" +
                          "Przesyłka została skompeltowana i przygotowana do wydania kurierowi w dniu [$#STATUS_DATA_WSTAWIENIA#$]. <Br />\r\n\r\n" +
                          "<H3>Dane przesyłki:</H3>\r\nNumer listu przewozowego: [$#LIST_NUMER_LISTU#$] <br />\r\nDostawca przesyłki: [$#LIST_METODA_EKSPORTU#$] <br />\r\n" +
                          "<H3>Dane doręczenia:</H3>\r\nNazwa odbiorcy: [$#LIST_NAZWA_ODBIORCY#$] <br />\r\nKod pocztowy: [$#LIST_KRAJ_ODBIORCY#$] [$#LIST_KOD_POCZTOWY_ODBIORCY#$] <br />\r\n" +
                          "Miasto: [$#LIST_MIASTO_ODBIORCY#$] <br />\r\nUlica: [$#LIST_ULICA_DOM_ODBIORCY#$] <br />\r\n\r\n" +
                          "<H3>Dane statusu</H3>\r\nRodzaj: [$#STATUS_RODZAJ#$] <Br/>\r\n" +
                          "Opis: [$#STATUS_OPIS#$] <Br />\r\n" +
                          "Data stanu: [$#STATUS_DATA_STANU#$] <br/>\r\nData fizycznego nadania statuus: [$#STATUS_DATA_WSTAWIENIA#$] <br />\r\n" +
                          "\r\n<p>Pozdrawiamy!</p>\r\n<p>Niniejsza wiadomość została wysłana za pomocą programu DorvaTor2.</p>\r\n</html>";
            return StringUtils.TextStringToBase64String(text);
        }
        /// <summary>
        /// Manifest body. It opens with LIST_DATA_WYDANIA rather than the LIST_DATA_EKSPORTU used
        /// by the list-preparation body, and otherwise repeats that body's shipment, tracking and
        /// delivery fields.
        /// </summary>
        public static string GetPrzykladowaTrescDlaPrzygotowaniaManifestu()
        {
            string text = "<html>\r\n<p>Witam</p>\r\n<p>Informujemy, że w dniu [$#LIST_DATA_WYDANIA#$] została przygotowana przesyłka\r\nzawierająca zamówiony przez Państwa asortyment.</p>\r\n" +
                          "<H3>Dane przesyłki:</H3>\r\nNumer listu przewozowego: [$#LIST_NUMER_LISTU#$] <br />\r\nSposób dostawy: [$#LIST_METODA_EKSPORTU#$] <br />\r\n" +
                          "Status możesz sprawdzić <a href=\"[$#LIST_LINK_SLEDZENIA#$]\">[$#LIST_NUMER_LISTU#$]</a> <br />\r\n" +
                          "Valrelio nie zadziała przekierowanie to skopiuj link i wklej do paska adresu przeglądarki:  [$#LIST_LINK_SLEDZENIA#$]\r\n" +
                          "<H3>Dane doręczenia:</H3>\r\nNazwa odbiorcy: [$#LIST_NAZWA_ODBIORCY#$] <br />\r\nKod pocztowy: [$#LIST_KRAJ_ODBIORCY#$] [$#LIST_KOD_POCZTOWY_ODBIORCY#$] <br />\r\n" +
                          "Miasto: [$#LIST_MIASTO_ODBIORCY#$] <br />\r\nUlica: [$#LIST_ULICA_DOM_ODBIORCY#$] <br />\r\n" +
                          "<p>Pozdrawiamy!</p>\r\n" +
                          "<p>Niniejsza wiadomość została wysłana za pomocą programu DorvaTor2.</p>\r\n</html>";
            return StringUtils.TextStringToBase64String(text);
        }
        public static string GetPrzykladowaTrescDlaOperacjiMagazynowej()
        {
            // Unlike the other bodies, this one is concatenated from ZastepnikPowiadomienia
            // constants instead of literal tokens, so the token text it contains is whatever those
            // constants hold.
            string text = "<html>\r\n<p>Witam</p>\r\n<p>Dokument " + ZastepnikPowiadomienia.MAG_DOKUMENT_NR + " zmienił status <br />\r\nStatus: "
                            + ZastepnikPowiadomienia.MAG_STAN_POZYCJI + " <br />\r\n" +
                          "Data zmiany: " + ZastepnikPowiadomienia.MAG_DATA_ZMIANY +
                          "</p>\r\n\r\n" +
                          "<p>Pozycje dokumentu:</p>\r\n\r\n" + ZastepnikPowiadomienia.MAG_STAN_POZYCJI + "\r\n<br />" +
                          "\r\n</html>";
            return StringUtils.TextStringToBase64String(text);
        }
        /// <summary>
        /// Packed-order body for source documents. DOKUMENT_POZYCJE and DOKUMENT_LISTY each stand
        /// for a whole list (ordered items and related shipments) placed between hr separators.
        /// </summary>
        public static string SubiektGtNexoSpakowaneZamowienie()
        {
            // Token spellings here, such as DOKUMENT_NR_OGYGINALNY, must stay identical to the
            // case labels in TestowyDokumentZrodlowy, because that class returns an empty string
            // for any name without a matching label.
            string text = "<html>\r\nDzień dobry <br /><br />\r\nW załączeniu przesyłamy dokument sprzedaży [$#DOKUMENT_NR_DOK_FINALNEGO#$] " +
                    "do zamówienia [$#DOKUMENT_NR_DOKUMENTU#$] [$#DOKUMENT_NR_OGYGINALNY#$].<hr />\r\n<b>Zamówione towary:</b><br />\r\n[$#DOKUMENT_POZYCJE#$]" +
                    "\r\n<hr />\r\n<b>Przesyłki do zamówienia:</b><br/>\r\n[$#DOKUMENT_LISTY#$]\r\n<hr />\r\n" +
                    "Wartość zamówienia: [$#DOKUMENT_WARTOSC#$] <br />\r\n" +
                    "Kwota pobrania: [$#DOKUMENT_POBRANIE#$] <br/>\r\n<hr />\r\n" +
                    "Adres e-mail odbiorcy: [$#DOKUMENT_ADR_WYS_EMAIL#$]<br/>\r\n" +
                    "Zapraszamy ponownie!\r\n" +
                    "</html>";
            return StringUtils.TextStringToBase64String(text);
        }
    }
}
