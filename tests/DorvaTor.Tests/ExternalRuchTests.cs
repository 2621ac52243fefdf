/*
 * Checks the converters that build business-pack requests from lists, and those that turn the
 * carrier's DataSet answers and point records into model objects. The generic List fills a common
 * set of fields on any ListPWR subtype, so the plain list and the variant with transaction data
 * start out alike. Answer tests build a one-row DataSet with Tabela, whose column names match the
 * carrier's, and pass it to the response and protocol parsers. Point tests convert both a DataRow
 * and point objects, including a null entry and an unknown point type.
 */
using DorvaTor.External.Ruch.ApiRuch;
using DorvaTor.External.Ruch.KONWERTERY;
using DorvaTor.External.Ruch.KONWETERY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using System;
using System.Data;
using Xunit;

namespace DorvaTor.Tests
{
    /// <summary>
    /// Converters of DorvaTor.External.Ruch (016): a list becomes a business-pack request, the carrier's tables become answers and points.
    /// </summary>
    public class ExternalRuchTests
    {
        /// <summary>
        /// A single account shared by all tests, which only read it.
        /// </summary>
        static readonly KontoPWR Konto = new KontoPWR { IDPartnera = "P1", KluczPartnera = "K1" };

        /// <summary>
        /// Fills the fields in place and returns the same object, typed as the subtype passed in,
        /// so fields of that subtype stay reachable afterwards.
        /// </summary>
        static T List<T>(T list) where T : ListPWR
        {
            list.TypPaczki = TypPaczkiPWR.M;
            // The value and COD amounts are floats, and the request sends them as whole
            // hundredths: 150.5 as "15050" and 99.99 as "9999".
            list.Wartosc = 150.5f;
            list.KwotaCOD = 99.99f;
            list.KodPOPeR = "WS-1";
            // The return-address choice Zwrotu is sent as PrintAdress "2".
            list.AdresDoZwrotu = AdresDoZwrotuPWR.Zwrotu;
            list.Odbiorca = new KontrahentPWR { Imie = "Jan", Nazwisko = "Nowak", Miasto = "Kraków", KodPocztowy = "30-001", Telefon = "600100200" };
            list.Nadawca = new KontrahentPWR { NazwaFirmy = "Sklep", KodPocztowy = "00-950" };
            // A return pack of two parcels gives ReturnPack "T" and ReturnQuantity "2", while
            // ReturnAvailable stays an empty string.
            list.CzyPaczkaZwrotna = true;
            list.IloscPaczekWZwrocie = 2;
            return list;
        }

        [Fact]
        public void Zlecenie_AdresyPobranieIRozmiarPaczki()
        {
            // Boolean and numeric request fields are all strings, so every expectation below is
            // text.
            var r = BusinessPackKonwerter.CreateBusinessPackRequest(List(new ListPWR()), Konto);

            Assert.Equal("P1", r.PartnerID);
            Assert.Equal("K1", r.PartnerKey);
            Assert.Equal("M", r.BoxSize);
            Assert.Equal("15050", r.PackValue);
            Assert.Equal("true", r.CashOnDelivery);
            Assert.Equal("9999", r.AmountCashOnDelivery);
            Assert.Equal("2", r.PrintAdress);
            Assert.Equal("WS-1", r.DestinationCode);
            Assert.Equal("Nowak", r.LastName);
            Assert.Equal("30-001", r.PostCode);
            Assert.Equal("Sklep", r.SenderCompanyName);
            Assert.Equal("T", r.ReturnPack);
            Assert.Equal(string.Empty, r.ReturnAvailable);
            Assert.Equal("2", r.ReturnQuantity);
        }

        [Fact]
        public void Zlecenie_BezPobraniaWysylaZero_AllegroDokladaDaneTransakcji()
        {
            var list = List(new ListPWRAllegro());
            // A zero COD amount switches CashOnDelivery to "false" and still sends the amount, as
            // "0".
            list.KwotaCOD = 0;
            list.DaneAllegro = new DaneAllegroPwr { IdUzytkownikaAllegro = "S1", IdTransakcjiAllegro = "D1", IdSposobuDostawyAllegro = "T1", TypPlatnosciAllegro = "collect_on_delivery" };

            var r = BusinessPackKonwerter.CreateBusinessPackRequestAllegro(list, Konto);

            Assert.Equal("false", r.CashOnDelivery);
            Assert.Equal("0", r.AmountCashOnDelivery);
            // This variant sends PrintType "1" and copies the seller, deal and delivery-type ids
            // from DaneAllegro.
            Assert.Equal("1", r.PrintType);
            Assert.Equal("S1", r.AllegroSellerId);
            Assert.Equal("D1", r.AllegroDealId);
            Assert.Equal("T1", r.AllegroDeliveryType);
            Assert.Equal("Jan", r.FirstName);
        }

        /// <summary>
        /// Builds a DataSet holding one table with one row and one column per pair; each value,
        /// DBNull included, is stored in that row.
        /// </summary>
        static DataSet Tabela(params (string kolumna, object wartosc)[] pola)
        {
            var t = new DataTable();
            foreach (var p in pola) t.Columns.Add(p.kolumna);
            var row = t.NewRow();
            foreach (var p in pola) row[p.kolumna] = p.wartosc;
            t.Rows.Add(row);
            var ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        [Fact]
        public void Odpowiedz_NumerPaczkiCenaIBledyPrzewoznika()
        {
            // Price and paid flag arrive as text and are parsed: PackPrice "1299" becomes the int
            // 1299, and PackPaid "true" a bool.
            var ok = new GenerateBusinessPackResponseWlasne(Tabela(("Err", "000"), ("ErrDes", "saved"), ("PackCode_RUCH", "PWR123"), ("DestinationCode", "WS-1"), ("PackPrice", "1299"), ("PackPaid", "true")));
            Assert.Equal("PWR123", ok.PackCode_RUCH);
            Assert.Equal(1299, ok.PackPrice);
            Assert.True(ok.PackPaid);
            Assert.Equal("WS-1", ok.DestinationCode);

            // An error row has no PackCode_RUCH or PackPaid column, and the parser leaves them
            // null and false instead of throwing.
            var blad = new GenerateBusinessPackResponseWlasne(Tabela(("Err", "101"), ("ErrDes", "Błędny kod placówki")));
            Assert.Null(blad.PackCode_RUCH);
            Assert.Equal("101", blad.Err);
            Assert.Equal("Błędny kod placówki", blad.ErrDes);
            Assert.False(blad.PackPaid);

            // A DataSet with no tables still parses, with Err null.
            Assert.Null(new GenerateBusinessPackResponseWlasne(new DataSet()).Err);
        }

        [Fact]
        public void Protokol_WierszeZDatamiIStatusami()
        {
            // DATA_MOD holds DBNull, which the protocol parser maps to DateTime.MinValue.
            var ds = Tabela(("Err", "0"), ("ErrDes", ""), ("ProtocolCode", "PR1"), ("PackCodeRUCH", "PWR123"), ("status", "N"), ("status_opis", "nadana"), ("DATA_MOD", DBNull.Value));

            var p = new GenerateProtocolParsed(ds);

            var w = Assert.Single(p.Wiersze);
            Assert.Equal("PR1", w.ProtocolCode);
            Assert.Equal("PWR123", w.PackCodeRUCH);
            Assert.Equal(DateTime.MinValue, w.DATA_MOD);
            // With no tables, Wiersze is an empty list rather than null.
            Assert.Empty(new GenerateProtocolParsed(new DataSet()).Wiersze);
        }

        [Fact]
        public void Placowki_ZWierszaIZPunktu_NieznanyTypJestBledem()
        {
            // The row's text is parsed: CashOnDelivery becomes a bool, and PointType a
            // TypPunktuPWR value.
            var row = Tabela(("DestinationCode", "WS-1"), ("StreetName", "Długa"), ("BuildingNumber", "5"), ("City", "Kraków"), ("District", "Krowodrza"), ("Province", "małopolskie"),
                ("CashOnDelivery", "true"), ("Available", "T"), ("Location", "kiosk"), ("PSD", "77"), ("OpeningHours", "8-20"), ("PointType", "PKN"), ("Longitude", "19.9"), ("Latitude", "50.0")).Tables[0].Rows[0];
            var l = LokacjaRuchKonwerter.Konwertuj(row);
            Assert.Equal("WS-1", l.Kod);
            Assert.True(l.CzyObslugaPobrania);
            Assert.Equal(TypPunktuPWR.PKN, l.TypPunktu);

            // A null entry yields a null at the same index, so the results stay aligned with the
            // inputs; the numeric PSD is turned into text.
            var lista = LokacjaRuchKonwerter.KonwertujListe(new[] { new PointPwR { DestinationCode = "WS-2", PSD = 12, CashOnDelivery = false, PointType = "PSF" }, null });
            Assert.Equal("12", lista[0].PSD);
            Assert.Equal(TypPunktuPWR.PSF, lista[0].TypPunktu);
            Assert.Null(lista[1]);
            // A point type with no matching enum member raises InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => LokacjaRuchKonwerter.KonwertujPunkt(new PointPwR { PointType = "KIOSK" }));
        }
    }
}
