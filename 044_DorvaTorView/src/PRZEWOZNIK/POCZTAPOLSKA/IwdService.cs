/*
 * Builds the XML data set for a batch of Polish Post shipments and can serialize it to a string.
 * PrzygotujZbiorXml makes a document whose root is a Nadawca element with the sender's attributes.
 * Under it sits one Zbior element for the batch, and under that one Przesylka element per record.
 * Konwertuj picks a converter by export method, and only PaczkaMini and PaczkaMiniPrio are
 * handled. Each shipment field becomes an Atrybut element built by DodajAtrybut, with the field
 * name and a type in attributes and the value as text. PrzygotujZbiorString wraps the whole build
 * and prefixes an XML declaration.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    internal class IwdService
    {
        internal static string PrzygotujZbiorString(List<RekordListuPoczty> rekordy, NadawcaIwd nadawca, string nazwaZbioru, DateTime dataUtworzenia)
        {
            // The document is built in full first; serialization only writes out the finished
            // tree.
            var danePlik = PrzygotujZbiorXml(rekordy, nadawca, nazwaZbioru, dataUtworzenia);
            using (var stringWriter = new StringWriter())
            using (var xmlTextWriter = XmlWriter.Create(stringWriter))
            {
                // The built XmlDocument holds only elements and no declaration node, so the
                // declaration is written by hand before the content. It has to be the first thing
                // written.
                xmlTextWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"");
                danePlik.WriteTo(xmlTextWriter);
                // Flush pushes any output the XmlWriter has buffered into the StringWriter before
                // its text is read, so the returned string is complete.
                xmlTextWriter.Flush();
                return stringWriter.GetStringBuilder().ToString();
            }
        }

        /// <summary>
        /// The root element is Nadawca itself, with Zbior nested inside it and the shipments nested
        /// inside Zbior. Any record with an unsupported export method throws, and no document is
        /// returned.
        /// </summary>
        internal static XmlDocument PrzygotujZbiorXml(List<RekordListuPoczty> rekordy, NadawcaIwd nadawca, string nazwaZbioru, DateTime dataUtworzenia)
        {
            XmlDocument daneZbioru = new XmlDocument();

            XmlElement nadawcaXml = daneZbioru.CreateElement("Nadawca");
            nadawcaXml.SetAttribute("Struktura", "1.7");
            nadawcaXml.SetAttribute("Nazwa", nadawca.Nazwa);
            nadawcaXml.SetAttribute("NazwaSkrocona", nadawca.NazwaSkrocona);
            nadawcaXml.SetAttribute("Ulica", nadawca.Ulica);
            nadawcaXml.SetAttribute("Dom", nadawca.NumerDomu);
            nadawcaXml.SetAttribute("Lokal", nadawca.NumerLokalu);
            nadawcaXml.SetAttribute("Miejscowosc", nadawca.Miejscowosc);
            // Dashes are removed from the postal code, so "12-345" becomes "12345". A null
            // KodPocztowy throws here.
            nadawcaXml.SetAttribute("Kod", nadawca.KodPocztowy.Replace("-", ""));
            string nip = !string.IsNullOrWhiteSpace(nadawca.Nip) ? nadawca.Nip : "0000000000"; //dla skrzynek Paczkomatów i podobnych musi być wartość 10 zerowa jeśli nie podano NIPu
            nadawcaXml.SetAttribute("NIP", nip);
            nadawcaXml.SetAttribute("Zrodlo", "NADAWCA");
            // NumerGuid must parse as a GUID; null or bad text throws. The "B" format writes it in
            // braces with hyphens.
            nadawcaXml.SetAttribute("Guid", new Guid(nadawca.NumerGuid).ToString("B"));
            daneZbioru.AppendChild(nadawcaXml);

            XmlElement zbiorXml = daneZbioru.CreateElement("Zbior");
            zbiorXml.SetAttribute("Nazwa", nazwaZbioru);
            // The literal T separates date from time. No fractional seconds or time zone are
            // written.
            zbiorXml.SetAttribute("DataUtworzenia", dataUtworzenia.ToString("yyyy-MM-ddTHH:mm:ss"));
            zbiorXml.SetAttribute("Opis", "Pwd by DorvaTor2");
            // The count is taken from the list as given. It matches the number of Przesylka
            // elements because an unsupported record throws rather than being skipped.
            zbiorXml.SetAttribute("IloscPrzesylek", rekordy.Count.ToString());
            // A fresh GUID is generated on every call, so building the same records twice gives
            // two batches with different identifiers.
            zbiorXml.SetAttribute("Guid", Guid.NewGuid().ToString("B"));
            nadawcaXml.AppendChild(zbiorXml);

            // Shipments are appended in list order. An empty list gives a Zbior with
            // IloscPrzesylek "0" and no children.
            foreach (var przesylka in rekordy)
            {
                Konwertuj(przesylka, zbiorXml, daneZbioru);
            }

            return daneZbioru;
        }

        /// <summary>
        /// Dispatches on the record's export method. Both PaczkaMini variants share one converter,
        /// and the priority variant only changes the Uwagi text.
        /// </summary>
        private static void Konwertuj(RekordListuPoczty rekord, XmlElement zbior, XmlDocument xml)
        {
            if (rekord.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaMini || rekord.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaMiniPrio)
            {
                KonwertujZPaczkaMini(rekord, zbior, xml);
            }
            else
            {
                // Any other export method stops the whole batch, because the exception escapes the
                // loop in PrzygotujZbiorXml.
                throw new NotImplementedException($"Brak funckji przygotowania danych IWD dla typu: {rekord.MetodaEksportu}");
            }
        }

        private static void KonwertujZPaczkaMini(RekordListuPoczty paczkaMini, XmlElement zbior, XmlDocument xml)
        {
            // The element stays detached while its attributes are added and is attached to the
            // batch at the end.
            XmlElement przesylka = xml.CreateElement("Przesylka");

            // The shipment GUID is optional: it is written only when NumerGuid has non-blank text,
            // and it must then parse as a GUID.
            if (!string.IsNullOrWhiteSpace(paczkaMini.NumerGuid))
            {
                przesylka.SetAttribute("Guid", new Guid(paczkaMini.NumerGuid).ToString("B"));
            }
            przesylka.AppendChild(DodajAtrybut(string.Empty, "Symbol", "835", xml));
            // Recipient fields carry type "Adresat", while shipment-level fields carry an empty
            // type. Adres is dereferenced directly here, so a null Adres throws.
            przesylka.AppendChild(DodajAtrybut("Adresat", "Nazwa", paczkaMini.Adres.Nazwa, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "NazwaII", paczkaMini.Adres.Nazwa2, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "Ulica", paczkaMini.Adres.Ulica, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "Dom", paczkaMini.Adres.NumerDomu, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "Lokal", paczkaMini.Adres.NumerLokalu, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "Miejscowosc", paczkaMini.Adres.Miejscowosc, xml));
            przesylka.AppendChild(DodajAtrybut("Adresat", "Kod", paczkaMini.Adres.KodPocztowy.Replace("-", ""), xml));
            // Only the exact code "PL" is mapped to "POLSKA"; any other value, including "pl", is
            // written unchanged.
            przesylka.AppendChild(DodajAtrybut("Adresat", "Kraj", paczkaMini.Adres.Kraj == "PL" ? "POLSKA" : paczkaMini.Adres.Kraj, xml));

            przesylka.AppendChild(DodajAtrybut("", "NrNadania", paczkaMini.NumerListu, xml));
            przesylka.AppendChild(DodajAtrybut("", "Ilosc", "1", xml));
            przesylka.AppendChild(DodajAtrybut("", "Strefa", "E1", xml));

            // A letter code for extra services: "W" when a value is declared and "U" when insured.
            // A record with Wartosc 100 and insurance gives "WU", and one with neither gives no
            // Uslugi element.
            string uslugi = "";
            if (paczkaMini.Wartosc > 0)
            {
                uslugi += "W";
            }
            if (paczkaMini.CzyUbezpieczenie)
            {
                uslugi += "U";
            }
            if (!string.IsNullOrEmpty(uslugi))
            {
                przesylka.AppendChild(DodajAtrybut("", "Uslugi", uslugi, xml));
            }
            // Insurance always uses the fixed option "S" and the fixed amount shown, whatever the
            // record's own value is.
            if (paczkaMini.CzyUbezpieczenie)
            {
                przesylka.AppendChild(DodajAtrybut("", "UbezpieczenieOpcja", "S", xml));
                przesylka.AppendChild(DodajAtrybut("", "UbezpieczenieKwota", "50000", xml));
            }

            // Wartosc is written only when positive, matching the "W" flag set above.
            if (paczkaMini.Wartosc > 0)
            {
                przesylka.AppendChild(DodajAtrybut("", "Wartosc", paczkaMini.Wartosc.ToString(), xml));
            }

            // Content types other than Korespondencja and Pozostale leave the code empty, but the
            // Zawartosc element is still written with empty text.
            string zawartosc = string.Empty;
            if (paczkaMini.RodzajZawartosci == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc.Korespondencja)
            {
                zawartosc = "K";
            }
            else if (paczkaMini.RodzajZawartosci == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc.Pozostale)
            {
                zawartosc = "P";
            }
            przesylka.AppendChild(DodajAtrybut("", "Zawartosc", zawartosc, xml));
            przesylka.AppendChild(DodajAtrybut("", "OplaconeUbezpieczenie", paczkaMini.OplaconeUbezpieczenie ? "T" : "N", xml));
            przesylka.AppendChild(DodajAtrybut("", "Wersja", "1", xml));
            // For the priority variant the remarks are prefixed with "Pakiet Priorytetowy ", for
            // example "Pakiet Priorytetowy ABC" for Opis "ABC".
            if (paczkaMini.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaMiniPrio)
                przesylka.AppendChild(DodajAtrybut("", "Uwagi", "Pakiet Priorytetowy "+paczkaMini.Opis, xml));
            else
                przesylka.AppendChild(DodajAtrybut("", "Uwagi", paczkaMini.Opis, xml));

            // At most one notification channel is written. Email wins over mobile when both are
            // present, and neither element appears when both are blank.
            if (!string.IsNullOrWhiteSpace(paczkaMini.Adres?.Email ?? string.Empty))
            {
                przesylka.AppendChild(DodajAtrybut("", "FormaPowiadomieniaAdresata", "E", xml));
                przesylka.AppendChild(DodajAtrybut("", "KontaktPowiadomieniaAdresata", paczkaMini.Adres.Email, xml));
            }
            else if (!string.IsNullOrWhiteSpace(paczkaMini.Adres?.Mobile ?? string.Empty))
            {
                przesylka.AppendChild(DodajAtrybut("", "FormaPowiadomieniaAdresata", "M", xml));
                przesylka.AppendChild(DodajAtrybut("", "KontaktPowiadomieniaAdresata", paczkaMini.Adres.Mobile, xml));
            }

            zbior.AppendChild(przesylka);
        }

        /// <summary>
        /// Only creates the Atrybut element; the caller must append it. InnerText stores the value
        /// as text, so XML-special characters in it are escaped rather than parsed.
        /// </summary>
        private static XmlElement DodajAtrybut(string typ, string nazwa, string wartosc, XmlDocument xml)
        {
            XmlElement atrybut = xml.CreateElement("Atrybut");
            atrybut.SetAttribute("Nazwa", nazwa);
            atrybut.SetAttribute("Typ", typ);
            atrybut.InnerText = wartosc;
            return atrybut;
        }
    }
}
