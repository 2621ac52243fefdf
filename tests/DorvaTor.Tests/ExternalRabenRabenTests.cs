/*
 * Checks the conversion of a list into the carrier's transport instruction objects, the builders
 * of printout and status requests, and the reading of XML answers with the generated message
 * types. Konto, Partner and List build fresh inputs. UtworzRequest returns an array of
 * instructions, each holding shipments and line items, and the tests drill into them with Single,
 * so any extra element fails the test. Obieg round-trips an object through XmlSerializer to check
 * its serialized form. Czytaj reads a hand-written XML fragment under a root named r into a
 * response type, so answers are parsed without calling the carrier.
 */
using DorvaTor.External.Raben.Raben;
using DorvaTor.External.Raben.Raben.KONWERTERY;
using DorvaTor.External.Raben.Raben.TmsApi;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// DorvaTor.External.RabenRaben (036): a list as the carrier's GS1 transport instruction, and its answers.
    /// </summary>
    public class ExternalRabenRabenTests
    {
        /// <summary>
        /// IdentyfikatorPlatnika is the value that reappears as the logistic services buyer id in
        /// the request.
        /// </summary>
        static KontoRaben Konto() => new KontoRaben { IdentyfikatorPlatnika = "PLAT1", OddzialRaben = "ODD", PodmiotOdbierajacy = "RABEN" };

        /// <summary>
        /// The short name is the upper-cased name, and it is what the shipper identification
        /// carries (NADAWCA). Phone and email default to null, so a partner can have no contact
        /// channels.
        /// </summary>
        static PartnerRaben Partner(string nazwa, string telefon = null, string email = null) =>
            new PartnerRaben { Nazwa = nazwa, NazwaSkrocona = nazwa.ToUpper(), KodKraju = "PL", Miasto = "Poznań", KodPocztowy = "60-001", Adres = "Polna 1", OsobaKontaktowa = "Jan", Telefon = telefon, Email = email };

        static ListRaben List()
        {
            // The transport instruction contains a ";", which the converter splits into separate
            // INF notes.
            var list = new ListRaben { ReferencjaPrzesylkii = "REF1", TypProduktu = TypProduktuRaben.PALETOWA, InstrukcjaTransportu = "ostrożnie;góra", NumerFaktury = "FV/1" };
            list.Nadawca = Partner("Nadawca", "111", "n@x.pl");
            list.Odbiorca = Partner("Odbiorca");
            // The unloading address has a phone but no email; that phone becomes a CPU note and
            // also the conditionValue of the CALL service.
            list.AdresRozladunku = Partner("Rozladunek", "222");
            list.Uslugi.KwotaPobrania = 150.5m;
            list.Uslugi.KwotaPobraniaWaluta = "PLN";
            list.Uslugi.ZwrotDokumentowRod = true;
            list.Uslugi.AwizacjaTelefonicznaCall = true;
            list.Uslugi.DoreczenieOGodzinieFix = UslugaFixRaben.Fix10;
            // A single sub-package described per unit, with three transport units. Weight is in kg
            // and dimensions in cm, and the converter turns the dimensions into metres (120
            // becomes 1.2).
            list.Podpaczki.Add(new PodpaczkaRaben { Waga = 120m, Dlugosc = 120m, Szerokosc = 80m, Wysokosc = 50m, MiejscPaletowych = 1m, LiczbaJednostekTransportowych = 3, Opis = "Meble", Wartosc = 99.5m, WartoscWaluta = "EUR" });
            return list;
        }

        /// <summary>
        /// Serializes and deserializes with the same XmlSerializer, returning the copy and handing
        /// out the XML text, so a test can check both the text and the values.
        /// </summary>
        static T Obieg<T>(T obiekt, out string xml)
        {
            var s = new XmlSerializer(typeof(T));
            using (var w = new StringWriter()) { s.Serialize(w, obiekt); xml = w.ToString(); }
            using (var r = new StringReader(xml)) return (T)s.Deserialize(r);
        }

        /// <summary>
        /// Overriding the root with r lets a bare fragment be read into any generated type,
        /// whatever root element that type declares.
        /// </summary>
        static T Czytaj<T>(string xml) => (T)new XmlSerializer(typeof(T), new XmlRootAttribute("r")).Deserialize(new StringReader(xml));

        [Fact]
        public void Request_AdresyINotyZListu()
        {
            // The identifier passed in (KOM1) becomes the instruction's entity identification.
            var ti = ListRabenKonwerter.UtworzRequest(List(), Konto(), "KOM1").Single();
            var sh = ti.transportInstructionShipment.Single();

            Assert.Equal("KOM1", ti.transportInstructionIdentification.entityIdentification);
            Assert.Equal("PLAT1", ti.logisticServicesBuyer.additionalPartyIdentification[0].Value);
            // The list's shipment reference is sent tagged with the type code refopd.
            Assert.Equal("refopd:REF1", sh.additionalShipmentIdentification.Select(a => a.additionalShipmentIdentificationTypeCode + ":" + a.Value).Single());
            // An empty loading address is left out; the others carry name, address and contact channels.
            Assert.Null(sh.shipFrom);
            Assert.Equal("NADAWCA", sh.shipper.additionalPartyIdentification[0].Value);
            Assert.Equal(new[] { "Nadawca", "PL", "Poznań", "60-001", "Polna 1" }, new[] { sh.shipper.address.name, sh.shipper.address.countryCode.Value, sh.shipper.address.city, sh.shipper.address.postalCode, sh.shipper.address.streetAddressOne });
            // Only channels with a value are listed, phone before email. A partner with neither
            // gets a null channel array rather than an empty one, as the receiver check below
            // shows.
            Assert.Equal(new[] { "TELEPHONE=111", "EMAIL=n@x.pl" }, sh.shipper.contact[0].communicationChannel.Select(c => c.communicationChannelCode.Value + "=" + c.communicationValue));
            Assert.Null(sh.receiver.contact[0].communicationChannel);
            Assert.Equal("Rozladunek", sh.shipTo.address.name);
            // Notes keep a fixed order: the instruction parts split on ";", then the invoice
            // number, then the unloading address phone.
            Assert.Equal(new[] { "INF:ostrożnie", "INF:góra", "FAK:FV/1", "CPU:222" }, sh.note.Select(n => n.noteTypeCode + ":" + n.Value));
            // This list sets no despatch window and no delivery terms, and the converter leaves
            // both null.
            Assert.Null(sh.plannedDespatch);
            Assert.Null(sh.deliveryTerms);
        }

        [Fact]
        public void Request_UslugiIPobranie()
        {
            // The services come out in a fixed order, and the index-based reads below ([2], [4])
            // depend on that order.
            var terms = ListRabenKonwerter.UtworzRequest(List(), Konto(), "K").Single().transportInstructionShipment[0].transportInstructionTerms;
            var uslugi = terms.logisticService.Select(s => s.logisticServiceRequirementCode.logisticServiceTypeCode + ":" + s.logisticServiceRequirementCode.Value).ToArray();

            // ForPlanning and the product code lead. COD follows from the non-zero pobranie
            // amount, ROD and CALL from their flags, and FIX10 from DoreczenieOGodzinieFix.
            Assert.Equal(new[] { "parameters:ForPlanning", "productType:PROD02", "parameters:COD", "parameters:ROD", "additionalServices:CALL", "service:FIX10" }, uslugi);
            var cod = terms.logisticService[2].cashOnDeliveryAmount;
            Assert.Equal("PLN", cod.currencyCode);
            // The COD amount is held as a float, so the expected value is a float literal; 150.5
            // is exact in binary.
            Assert.Equal(150.5f, cod.Value);
            Assert.Equal("222", terms.logisticService[4].logisticServiceRequirementCode.conditionValue);
            // For this product the transport service category is sent as "30".
            Assert.Equal("30", terms.transportServiceCategoryType.Single().Value);

            var list = List();
            list.TypProduktu = TypProduktuRaben.CargoClassic;
            // A product type the converter does not handle makes UtworzRequest throw a plain
            // Exception.
            Assert.Throws<Exception>(() => ListRabenKonwerter.UtworzRequest(list, Konto(), "K"));
        }

        [Fact]
        public void Request_LinieTowaroweWagiIPalety()
        {
            var li = ListRabenKonwerter.UtworzRequest(List(), Konto(), "K").Single().transportInstructionShipment[0].transportInstructionShipmentItem.Single();
            var c = li.transportCargoCharacteristics;

            // Line numbers start at "1". The assertion below formats the loading lengths and swaps
            // commas for dots, so it passes under any culture's decimal separator.
            Assert.Equal("1", li.lineItemNumber);
            // Line totals are per unit times 3 units: 0.48 m3, 120 kg, 1.2 m of loading length each.
            Assert.Equal("MTQ:1.440 KGM:360 PP:1 MTR:3.6", $"{c.totalGrossVolume.measurementUnitCode}:{c.totalGrossVolume.Value} {c.totalGrossWeight.measurementUnitCode}:{c.totalGrossWeight.Value} {c.totalLoadingLength[0].measurementUnitCode}:{c.totalLoadingLength[0].Value:0} {c.totalLoadingLength[1].measurementUnitCode}:{c.totalLoadingLength[1].Value:0.0}".Replace(',', '.'));
            // Without pallet return, the package count is the number of transport units (3), under
            // the unit code ep.
            Assert.Equal("ep:3", c.totalPackageQuantity.measurementUnitCode + ":" + c.totalPackageQuantity.Value);
            Assert.Equal("EUR", c.declaredValueForCustoms.currencyCode);
            // There is one logistic unit per transport unit, and each carries the per-unit weight
            // and the dimensions in metres.
            Assert.Equal(3, li.logisticUnit.Length);
            Assert.Equal(new[] { 120m, 1.2m, 0.8m, 0.5m }, new[] { li.logisticUnit[0].grossWeight.Value, li.logisticUnit[0].dimension.depth.Value, li.logisticUnit[0].dimension.width.Value, li.logisticUnit[0].dimension.height.Value });

            // With pallet return (ROP) the package count is the returnable packages; packages and returnables exclude each other.
            var rop = List();
            rop.Uslugi.ZwrotPaletRop = true;
            rop.Podpaczki[0].LiczbaOpakowanZwrotnych = 2;
            // With ROP set, two returnable packages give a package count of "2".
            Assert.Equal("2", ListRabenKonwerter.UtworzRequest(rop, Konto(), "K")[0].transportInstructionShipment[0].transportInstructionShipmentItem[0].transportCargoCharacteristics.totalPackageQuantity.Value);
            rop.Podpaczki[0].LiczbaOpakowan = 1;
            // Adding ordinary packages on top of the returnables makes the converter throw.
            Assert.Throws<Exception>(() => ListRabenKonwerter.UtworzRequest(rop, Konto(), "K"));
        }

        [Fact]
        public void Request_SerializujeSieJakoGs1()
        {
            // The XML text is checked for element names and attribute forms, while the
            // deserialized copy shows that the values survive the round trip.
            var ti = Obieg(ListRabenKonwerter.UtworzRequest(List(), Konto(), "K")[0], out var xml);

            // The converter sets the document action, and it serializes as ADD_OR_REFRESH.
            Assert.Contains(">ADD_OR_REFRESH</documentActionCode>", xml);
            // The weight 360 is 120 kg times 3 units, written without decimals, with the unit as
            // an attribute.
            Assert.Contains("<totalGrossWeight measurementUnitCode=\"KGM\">360</totalGrossWeight>", xml);
            Assert.Contains("<cashOnDeliveryAmount currencyCode=\"PLN\">150.5</cashOnDeliveryAmount>", xml);
            // The sixth service code still reads FIX10 after deserialization.
            Assert.Equal("FIX10", ti.transportInstructionShipment[0].transportInstructionTerms.logisticService[5].logisticServiceRequirementCode.Value);
        }

        [Fact]
        public void WydrukIStatus_Zapytania()
        {
            // The List4 format asks for the WAYBILL4 document, delivered inline; the list number
            // is tagged dosvlg.
            var wydruk = ListRabenKonwerter.UtworzRequestWydruk("LP9", "PLAT1", FormatEtykietyRaben.List4);
            Assert.Equal(TransportDocumentInformationEnumerationType.WAYBILL4, wydruk.transportDocumentInformationCode);
            Assert.Equal(TransportDocumentObjectEnumerationType.INLINE, wydruk.transportDocumentObjectCode);
            Assert.Equal("dosvlg:LP9", wydruk.transportDocumentRequestShipment.additionalShipmentIdentification.Select(a => a.additionalShipmentIdentificationTypeCode + ":" + a.Value).Single());
            // The Etykieta format asks for LABELS instead.
            Assert.Equal(TransportDocumentInformationEnumerationType.LABELS, ListRabenKonwerter.UtworzRequestWydruk("LP9", "P", FormatEtykietyRaben.Etykieta).transportDocumentInformationCode);

            var zapytanieStatusu = ListRabenKonwerter.UtworzRequestStatus(Konto(), "LP9").Single();
            // Two status requests for the same list must get different request identifiers, so the
            // id is generated on each call rather than derived from the inputs.
            var kolejneZapytanieStatusu = ListRabenKonwerter.UtworzRequestStatus(Konto(), "LP9").Single();
            Assert.Equal("LP9", zapytanieStatusu.transportStatusRequestShipment.additionalShipmentIdentification[0].Value);
            Assert.Equal(TransportStatusInformationEnumerationType.STATUS_ONLY, zapytanieStatusu.transportStatusInformationCode);
            Assert.NotEqual(zapytanieStatusu.transportStatusRequestIdentification.entityIdentification, kolejneZapytanieStatusu.transportStatusRequestIdentification.entityIdentification);
        }

        [Fact]
        public void Odpowiedzi_CzytaNumerListuNotyStatusyIEtykiete()
        {
            const string odp = "<r><responseType>2</responseType><transportInstructionShipment>"
                + "<additionalShipmentIdentification additionalShipmentIdentificationTypeCode=\"dosvlg\">LP77</additionalShipmentIdentification>"
                + "<note languageCode=\"PL\" noteTypeCode=\"WAR\">Sprawdź kod</note>"
                + "<plannedDelivery><logisticEventPeriod><beginDate>2030-05-06</beginDate><endDate>2030-05-07</endDate></logisticEventPeriod></plannedDelivery>"
                + "</transportInstructionShipment></r>";
            // responseType 2 reads as the enum member Item2.
            var r = Czytaj<TransportInstructionResponseType>(odp);
            Assert.Equal(TransportInstructionResponseTypeCode.Item2, r.responseType);
            // The list number is found by its dosvlg type code, not by its position among the
            // identifications.
            Assert.Equal("LP77", r.transportInstructionShipment[0].additionalShipmentIdentification.Single(a => a.additionalShipmentIdentificationTypeCode == "dosvlg").Value);
            Assert.Equal("WAR: Sprawdź kod", r.transportInstructionShipment[0].note[0].noteTypeCode + ": " + r.transportInstructionShipment[0].note[0].Value);
            // The end of the planned delivery window is read into a DateTime.
            Assert.Equal(new DateTime(2030, 5, 7), r.transportInstructionShipment[0].plannedDelivery.logisticEventPeriod.endDate);

            const string st = "<r><transportStatusDateTime>2030-05-06T10:00:00</transportStatusDateTime><transportStatusConditionCode>200150</transportStatusConditionCode></r>";
            // A status that carries only a condition code leaves the description null, so the text
            // has to come from StatusyRaben.GetOpis.
            var s = Czytaj<TransportStatusType>(st);
            Assert.Equal("200150", s.transportStatusConditionCode[0].Value);
            Assert.Null(s.transportStatusDescription);
            Assert.Equal("Przesyłka doręczona", StatusyRaben.GetOpis(s.transportStatusConditionCode[0].Value));
            // For an unknown code, GetOpis returns an empty string, not null.
            Assert.Equal(string.Empty, StatusyRaben.GetOpis("nieznany"));

            // A label answer carries either an error status or the PDF bytes (base64).
            var blad = Czytaj<transportDocumentResponseType>("<r><documentStatus><transportDocumentStatus>ERROR</transportDocumentStatus><transportDocumentConditionCode>E12</transportDocumentConditionCode><transportDocumentDescription>Brak listu</transportDocumentDescription></documentStatus></r>");
            // An error answer is read as status, code and description, and it carries no
            // attachment.
            Assert.Equal("ERROR E12: Brak listu", blad.documentStatus.transportDocumentStatus + " " + blad.documentStatus.transportDocumentConditionCode + ": " + blad.documentStatus.transportDocumentDescription);
            Assert.Null(blad.transportDocumentObjectAttachment);
            // XmlSerializer decodes the base64 attachment into a byte array; read as ASCII, its
            // first bytes are the PDF header.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(Czytaj<transportDocumentResponseType>("<r><transportDocumentObjectAttachment>JVBERg==</transportDocumentObjectAttachment></r>").transportDocumentObjectAttachment));
        }
    }
}
