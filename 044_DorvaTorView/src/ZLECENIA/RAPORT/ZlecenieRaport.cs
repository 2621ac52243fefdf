/*
 * Builds a printable DevExpress report for one order from a ZleceniePelne. The constructor first
 * lets InitializeComponent create the designer layout. It then fills the fixed labels and the
 * barcode and appends data rows to three tables: contractors, items and totals. Last, it adds a
 * print stamp to the bottom margin. The designer header cells act as width templates: every
 * appended cell copies the width of the header cell above it so the columns line up. WstawPozycje
 * and WstawPodsumowanie both read the same item list, and neither changes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using DorvaTor.ModelSTD;
using DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.View.ZLECENIA.RAPORT {
    public class ZlecenieRaport : DevExpress.XtraReports.UI.XtraReport {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.DetailBand detailsBand;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel Zlecenie;
        private DevExpress.XtraReports.UI.XRBarCode nrZleceniaKod;
        private DevExpress.XtraReports.UI.XRLabel dataRealizacji;
        private DevExpress.XtraReports.UI.XRLabel dataPrzyjecia;
        /// <summary>
        /// Items table; its designer row (xrTableRow1) is the bold header, and WstawPozycje appends
        /// one data row per item below it.
        /// </summary>
        private XRTable pozycjeWartosci;
        private XRTableRow xrTableRow1;
        private XRTableCell pozNr;
        private XRTableCell pozSymbol;
        private XRTableCell pozNazwa;
        private XRTableCell pozIlosc;
        private XRTableCell pozNetto;
        private XRTableCell pozVAT;
        private XRTableCell pozBrutto;
        private XRTableCell pozWaga;
        /// <summary>
        /// Totals table placed under the items table; its designer row holds one empty cell, and
        /// WstawPodsumowanie appends the computed totals row after it.
        /// </summary>
        private XRTable podsumowanie;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRLabel nrZewnetrzny;
        /// <summary>
        /// Contractors table; the designer row holds the three column titles, and the constructor
        /// appends one row of address data.
        /// </summary>
        private XRTable kontrahenci;
        private XRTableRow xrTableRow4;
        private XRTableCell kohZleceniodawca;
        private XRTableCell kohOdbiorca;
        private XRTableCell kohMiejsceDostawy;
        private XRLabel zlecPriorytet;

        /// <summary>
        /// Requires a non-null zlecenie with non-null Priorytet and Pozycje. Zleceniodawca,
        /// Odbiorca and MiejsceDostawy may be null and then print as empty cells.
        /// </summary>
        public ZlecenieRaport(ZleceniePelne zlecenie, string nazwaProgramu)
        {
            // Must run before anything else here, because every later step reads or writes
            // controls that this call creates.
            InitializeComponent();

            zlecPriorytet.Text = "Priorytet: " + zlecenie.Priorytet.Nazwa;

            nrZleceniaKod.Text = zlecenie.NumerPelny;
            nrZleceniaKod.TextAlignment = TextAlignment.MiddleCenter;
            dataPrzyjecia.Text = zlecenie.DataPrzyjecia.ToShortDateString() + " - Data przyjęcia";
            dataRealizacji.Text = zlecenie.DataSpodziewanejRealizacji.ToShortDateString() + " - Data realizacji";

            // Combines the external number and the subtitle into one label. If NumerZewnetrzny is
            // blank and Podtytul is "X", the text becomes " (X)" with a leading space. If both are
            // blank, the label is empty.
            if (!string.IsNullOrWhiteSpace(zlecenie.NumerZewnetrzny))
            {
                nrZewnetrzny.Text = zlecenie.NumerZewnetrzny;
            }
            else
            {
                nrZewnetrzny.Text = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(zlecenie.Podtytul))
            {
                nrZewnetrzny.Text = nrZewnetrzny.Text + " (" + zlecenie.Podtytul + ")";
            }

            // BeginInit/EndInit brackets the row insertion so the table lays out once, after all
            // three cells are in place.
            kontrahenci.BeginInit();
            var komorkaZleceniodawcy = new XRTableCell();
            komorkaZleceniodawcy.Text = zlecenie.Zleceniodawca?.DaneAdresowe ?? "";
            komorkaZleceniodawcy.Multiline = true;
            komorkaZleceniodawcy.TextAlignment = TextAlignment.MiddleLeft;
            // Copying the header cell width keeps each address directly under its column title.
            komorkaZleceniodawcy.Width = kohZleceniodawca.Width;
            var komorkaOdbiorcy = new XRTableCell();
            komorkaOdbiorcy.Text = zlecenie.Odbiorca?.DaneAdresowe ?? "";
            komorkaOdbiorcy.Multiline = true;
            komorkaOdbiorcy.TextAlignment = TextAlignment.MiddleLeft;
            komorkaOdbiorcy.Width = kohOdbiorca.Width;
            var komorkaMiejscaDostawy = new XRTableCell();
            komorkaMiejscaDostawy.Text = zlecenie.MiejsceDostawy?.DaneAdresowe ?? "";
            komorkaMiejscaDostawy.Multiline = true;
            komorkaMiejscaDostawy.TextAlignment = TextAlignment.MiddleLeft;
            komorkaMiejscaDostawy.Width = kohMiejsceDostawy.Width;

            var wiersz = new XRTableRow();
            wiersz.Cells.AddRange(new XRControl[] { komorkaZleceniodawcy, komorkaOdbiorcy, komorkaMiejscaDostawy });
            kontrahenci.Rows.Add(wiersz);
            kontrahenci.EndInit();

            // The items are inserted before the totals so both tables are built before the report
            // is shown. The totals take their widths from the header cells, not from these rows.
            WstawPozycje(zlecenie.Pozycje);
            WstawPodsumowanie(zlecenie.Pozycje);

            XRLabel protokolDruku = new XRLabel();
            // The stamp carries the program name and the current local time down to the second,
            // fixed at the moment the report object is constructed, not when it is printed.
            protokolDruku.Text = "Wydrukowano z programu " + nazwaProgramu + " | " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | www.vendor-site.example";
            protokolDruku.Font = new Font("Tahoma", 8, FontStyle.Regular);
            // Spans the full page width so the left-aligned text is not cut off inside the bottom
            // margin band.
            protokolDruku.Width = this.PageWidth;
            protokolDruku.TextAlignment = TextAlignment.BottomLeft;
            bottomMarginBand1.Controls.Add(protokolDruku);

        }

        /// <summary>
        /// Builds a single totals row whose cells mirror the items columns. The table is first
        /// widened to the items table width and given a top border as a separator.
        /// </summary>
        private void WstawPodsumowanie(List<Pozycja> Pozycje)
        {
            podsumowanie.Width = pozycjeWartosci.Width;
            podsumowanie.Borders = BorderSide.Top;
            podsumowanie.BeginInit();

            var komorkaPozycji = new XRTableCell();
            // The first cell spans the Nr, Symbol, Nazwa and Ilosc columns, so the following cells
            // fall exactly under Netto, VAT, Brutto and Waga.
            komorkaPozycji.Width = pozNr.Width + pozSymbol.Width + pozNazwa.Width + pozIlosc.Width;
            // The label shows the sum of quantities, not the number of rows. For two items with
            // Ilosc 3 and 2 it prints 5. An empty list prints 0.
            var sumaIlosci = Pozycje.Select(p => p.Ilosc).Sum();
            komorkaPozycji.Text = string.Format("Wszystkich pozycji: {0}", sumaIlosci);
            komorkaPozycji.TextAlignment = TextAlignment.MiddleRight;
            var komorkaNetto = new XRTableCell();
            // Adds up each item's CenaNetto as stored, without multiplying by Ilosc. For prices 10
            // and 5 it prints 15, in the current culture's number format.
            var sumaNetto = Pozycje.Select(p => p.CenaNetto).Sum();
            komorkaNetto.Width = pozNetto.Width;
            komorkaNetto.Text = sumaNetto.ToString(System.Globalization.CultureInfo.CurrentCulture);
            komorkaNetto.TextAlignment = TextAlignment.MiddleRight;
            // Left without text so the row keeps one cell per items column and the Brutto and Waga
            // totals stay aligned.
            var komorkaVat = new XRTableCell();
            komorkaVat.Width = pozVAT.Width;

            var komorkaBrutto = new XRTableCell();
            var sumaBrutto = Pozycje.Select(p => p.CenaBrutto).Sum();
            komorkaBrutto.Width = pozBrutto.Width;
            komorkaBrutto.Text = sumaBrutto.ToString(System.Globalization.CultureInfo.CurrentCulture);
            komorkaBrutto.TextAlignment = TextAlignment.MiddleRight;
            var komorkaWaga = new XRTableCell();
            var sumaWag = Pozycje.Select(p => p.Waga).Sum();
            komorkaWaga.Width = pozWaga.Width;
            komorkaWaga.Text = sumaWag.ToString(System.Globalization.CultureInfo.CurrentCulture);
            komorkaWaga.TextAlignment = TextAlignment.MiddleRight;

            var wiersz = new XRTableRow();
            wiersz.Cells.AddRange(new XRControl[] { komorkaPozycji, komorkaNetto, komorkaVat, komorkaBrutto, komorkaWaga });
            podsumowanie.Rows.Add(wiersz);
            podsumowanie.EndInit();
        }

        /// <summary>
        /// Appends one row per item in list order. Each cell takes its width and alignment from the
        /// matching header cell, and an empty list leaves only the header.
        /// </summary>
        private void WstawPozycje(List<Pozycja> Pozycje)
        {

            pozycjeWartosci.BeginInit();
            for (var i = 0; i < Pozycje.Count; i++)
            {
                var p = Pozycje[i];

                var komorkaNr = new XRTableCell();
                // The row number is 1-based, so the first item prints as 1.
                komorkaNr.Text = (i + 1).ToString();
                komorkaNr.TextAlignment = TextAlignment.MiddleCenter;
                komorkaNr.Width = pozNr.Width;

                var komorkaSymbol = new XRTableCell();
                komorkaSymbol.Text = p.Symbol;
                komorkaSymbol.Width = pozSymbol.Width;
                // WordWrap lets long symbols and names wrap within their column and grow the row
                // height instead of spilling into neighbouring cells.
                komorkaSymbol.WordWrap = true;

                var komorkaNazwa = new XRTableCell();
                komorkaNazwa.Text = p.Nazwa;
                komorkaNazwa.Width = pozNazwa.Width;
                komorkaNazwa.WordWrap = true;

                var komorkaIlosc = new XRTableCell();
                komorkaIlosc.Text = p.Ilosc.ToString();
                komorkaIlosc.TextAlignment = TextAlignment.MiddleRight;
                komorkaIlosc.Width = pozIlosc.Width;

                var komorkaNetto = new XRTableCell();
                komorkaNetto.Text = p.CenaNetto.ToString(System.Globalization.CultureInfo.CurrentCulture);
                komorkaNetto.TextAlignment = TextAlignment.MiddleRight;
                komorkaNetto.Width = pozNetto.Width;

                var komorkaVat = new XRTableCell();
                // Shows the name of the VAT rate rather than a number, so StawkaVAT must be
                // non-null for every item.
                komorkaVat.Text = p.StawkaVAT.Nazwa;
                komorkaVat.TextAlignment = TextAlignment.MiddleRight;
                komorkaVat.Width = pozVAT.Width;

                var komorkaBrutto = new XRTableCell();
                komorkaBrutto.Text = p.CenaBrutto.ToString(System.Globalization.CultureInfo.CurrentCulture);
                komorkaBrutto.TextAlignment = TextAlignment.MiddleRight;
                komorkaBrutto.Width = pozBrutto.Width;

                var komorkaWaga = new XRTableCell();
                komorkaWaga.Text = p.Waga.ToString(System.Globalization.CultureInfo.CurrentCulture);
                komorkaWaga.TextAlignment = TextAlignment.MiddleRight;
                komorkaWaga.Width = pozWaga.Width; 

                var wiersz = new XRTableRow();
                // The cell order here must match the header order in xrTableRow1; reordering
                // either breaks the column alignment.
                wiersz.Cells.AddRange(new XRControl[] { komorkaNr, komorkaSymbol, komorkaNazwa, komorkaIlosc, komorkaNetto, komorkaVat, komorkaBrutto, komorkaWaga });
                pozycjeWartosci.Rows.Add(wiersz);
            }
            pozycjeWartosci.EndInit();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailsBand = new DevExpress.XtraReports.UI.DetailBand();
            this.dataRealizacji = new DevExpress.XtraReports.UI.XRLabel();
            this.dataPrzyjecia = new DevExpress.XtraReports.UI.XRLabel();
            this.Zlecenie = new DevExpress.XtraReports.UI.XRLabel();
            this.nrZleceniaKod = new DevExpress.XtraReports.UI.XRBarCode();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.pozWaga = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozBrutto = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozVAT = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozNetto = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozIlosc = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozNazwa = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozSymbol = new DevExpress.XtraReports.UI.XRTableCell();
            this.pozNr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.pozycjeWartosci = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.podsumowanie = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.nrZewnetrzny = new DevExpress.XtraReports.UI.XRLabel();
            this.kontrahenci = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.kohZleceniodawca = new DevExpress.XtraReports.UI.XRTableCell();
            this.kohOdbiorca = new DevExpress.XtraReports.UI.XRTableCell();
            this.kohMiejsceDostawy = new DevExpress.XtraReports.UI.XRTableCell();
            this.zlecPriorytet = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeWartosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.podsumowanie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahenci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Dpi = 100F;
            this.topMarginBand1.HeightF = 50F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // detailsBand
            // 
            this.detailsBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.zlecPriorytet,
            this.kontrahenci,
            this.nrZewnetrzny,
            this.podsumowanie,
            this.pozycjeWartosci,
            this.dataRealizacji,
            this.dataPrzyjecia,
            this.Zlecenie,
            this.nrZleceniaKod});
            this.detailsBand.Dpi = 100F;
            this.detailsBand.HeightF = 523F;
            this.detailsBand.Name = "detailsBand";
            // 
            // dataRealizacji
            // 
            this.dataRealizacji.Dpi = 100F;
            this.dataRealizacji.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.16667F);
            this.dataRealizacji.Name = "dataRealizacji";
            this.dataRealizacji.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.dataRealizacji.SizeF = new System.Drawing.SizeF(212.5F, 23F);
            this.dataRealizacji.Text = "dataRealizacji";
            // 
            // dataPrzyjecia
            // 
            this.dataPrzyjecia.Dpi = 100F;
            this.dataPrzyjecia.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.16667F);
            this.dataPrzyjecia.Name = "dataPrzyjecia";
            this.dataPrzyjecia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.dataPrzyjecia.SizeF = new System.Drawing.SizeF(212.5F, 23F);
            this.dataPrzyjecia.Text = "dataPrzyjecia";
            // 
            // Zlecenie
            // 
            this.Zlecenie.Dpi = 100F;
            this.Zlecenie.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.Zlecenie.LocationFloat = new DevExpress.Utils.PointFloat(427.2685F, 0F);
            this.Zlecenie.Name = "Zlecenie";
            this.Zlecenie.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Zlecenie.SizeF = new System.Drawing.SizeF(200F, 23F);
            this.Zlecenie.StylePriority.UseFont = false;
            this.Zlecenie.Text = "Zlecenie";
            // 
            // nrZleceniaKod
            // 
            this.nrZleceniaKod.Dpi = 100F;
            this.nrZleceniaKod.Font = new System.Drawing.Font("Times New Roman", 16F);
            this.nrZleceniaKod.LocationFloat = new DevExpress.Utils.PointFloat(329.375F, 29.16667F);
            this.nrZleceniaKod.Name = "nrZleceniaKod";
            this.nrZleceniaKod.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            this.nrZleceniaKod.SizeF = new System.Drawing.SizeF(310.625F, 40F);
            this.nrZleceniaKod.StylePriority.UseFont = false;
            this.nrZleceniaKod.Symbology = code128Generator1;
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Dpi = 100F;
            this.bottomMarginBand1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.bottomMarginBand1.HeightF = 50F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.bottomMarginBand1.StylePriority.UseFont = false;
            this.bottomMarginBand1.StylePriority.UseTextAlignment = false;
            this.bottomMarginBand1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // pozWaga
            // 
            this.pozWaga.Dpi = 100F;
            this.pozWaga.Name = "pozWaga";
            this.pozWaga.Text = "Waga";
            this.pozWaga.Weight = 0.44916687011718751D;
            // 
            // pozBrutto
            // 
            this.pozBrutto.Dpi = 100F;
            this.pozBrutto.Name = "pozBrutto";
            this.pozBrutto.Text = "Brutto";
            this.pozBrutto.Weight = 0.53416625976562487D;
            // 
            // pozVAT
            // 
            this.pozVAT.Dpi = 100F;
            this.pozVAT.Name = "pozVAT";
            this.pozVAT.Text = "VAT";
            this.pozVAT.Weight = 0.40749999999999986D;
            // 
            // pozNetto
            // 
            this.pozNetto.Dpi = 100F;
            this.pozNetto.Name = "pozNetto";
            this.pozNetto.Text = "Netto";
            this.pozNetto.Weight = 0.61333343505859371D;
            // 
            // pozIlosc
            // 
            this.pozIlosc.Dpi = 100F;
            this.pozIlosc.Name = "pozIlosc";
            this.pozIlosc.Text = "Ilość";
            this.pozIlosc.Weight = 0.60208343505859364D;
            // 
            // pozNazwa
            // 
            this.pozNazwa.Dpi = 100F;
            this.pozNazwa.Name = "pozNazwa";
            this.pozNazwa.Text = "Nazwa";
            this.pozNazwa.Weight = 2.1479167175292969D;
            // 
            // pozSymbol
            // 
            this.pozSymbol.Dpi = 100F;
            this.pozSymbol.Name = "pozSymbol";
            this.pozSymbol.Text = "Symbol";
            this.pozSymbol.Weight = 1.0520832824707032D;
            // 
            // pozNr
            // 
            this.pozNr.Dpi = 100F;
            this.pozNr.Name = "pozNr";
            this.pozNr.Text = "Nr";
            this.pozNr.Weight = 0.59375D;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.pozNr,
            this.pozSymbol,
            this.pozNazwa,
            this.pozIlosc,
            this.pozNetto,
            this.pozVAT,
            this.pozBrutto,
            this.pozWaga});
            this.xrTableRow1.Dpi = 100F;
            this.xrTableRow1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseBorders = false;
            this.xrTableRow1.StylePriority.UseFont = false;
            this.xrTableRow1.StylePriority.UseTextAlignment = false;
            this.xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableRow1.Weight = 1D;
            // 
            // pozycjeWartosci
            // 
            this.pozycjeWartosci.Dpi = 100F;
            this.pozycjeWartosci.LocationFloat = new DevExpress.Utils.PointFloat(0F, 171F);
            this.pozycjeWartosci.Name = "pozycjeWartosci";
            this.pozycjeWartosci.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.pozycjeWartosci.SizeF = new System.Drawing.SizeF(640F, 25F);
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1});
            this.xrTableRow2.Dpi = 100F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // podsumowanie
            // 
            this.podsumowanie.Dpi = 100F;
            this.podsumowanie.LocationFloat = new DevExpress.Utils.PointFloat(0F, 196F);
            this.podsumowanie.Name = "podsumowanie";
            this.podsumowanie.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.podsumowanie.SizeF = new System.Drawing.SizeF(77.08334F, 25F);
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 100F;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Weight = 1D;
            // 
            // nrZewnetrzny
            // 
            this.nrZewnetrzny.Dpi = 100F;
            this.nrZewnetrzny.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75.16669F);
            this.nrZewnetrzny.Multiline = true;
            this.nrZewnetrzny.Name = "nrZewnetrzny";
            this.nrZewnetrzny.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.nrZewnetrzny.SizeF = new System.Drawing.SizeF(650F, 23F);
            this.nrZewnetrzny.StylePriority.UseTextAlignment = false;
            this.nrZewnetrzny.Text = "nrZewnetrzny";
            this.nrZewnetrzny.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // kontrahenci
            // 
            this.kontrahenci.Dpi = 100F;
            this.kontrahenci.LocationFloat = new DevExpress.Utils.PointFloat(0F, 134.4908F);
            this.kontrahenci.Name = "kontrahenci";
            this.kontrahenci.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.kontrahenci.SizeF = new System.Drawing.SizeF(650F, 25F);
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.kohZleceniodawca,
            this.kohOdbiorca,
            this.kohMiejsceDostawy});
            this.xrTableRow4.Dpi = 100F;
            this.xrTableRow4.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.StylePriority.UseBorders = false;
            this.xrTableRow4.StylePriority.UseFont = false;
            this.xrTableRow4.StylePriority.UseTextAlignment = false;
            this.xrTableRow4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.xrTableRow4.Weight = 1D;
            // 
            // kohZleceniodawca
            // 
            this.kohZleceniodawca.Dpi = 100F;
            this.kohZleceniodawca.Name = "kohZleceniodawca";
            this.kohZleceniodawca.Text = "Zleceniodawca";
            this.kohZleceniodawca.Weight = 2.4467592049312759D;
            // 
            // kohOdbiorca
            // 
            this.kohOdbiorca.Dpi = 100F;
            this.kohOdbiorca.Name = "kohOdbiorca";
            this.kohOdbiorca.Text = "Odbiorca";
            this.kohOdbiorca.Weight = 2.1689813680044D;
            // 
            // kohMiejsceDostawy
            // 
            this.kohMiejsceDostawy.Dpi = 100F;
            this.kohMiejsceDostawy.Name = "kohMiejsceDostawy";
            this.kohMiejsceDostawy.Text = "Miejsce dostawy";
            this.kohMiejsceDostawy.Weight = 1.8842588275108452D;
            // 
            // zlecPriorytet
            // 
            this.zlecPriorytet.Dpi = 100F;
            this.zlecPriorytet.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6.16667F);
            this.zlecPriorytet.Name = "zlecPriorytet";
            this.zlecPriorytet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.zlecPriorytet.SizeF = new System.Drawing.SizeF(212.5F, 23F);
            this.zlecPriorytet.Text = "zlecPriorytet";
            // 
            // ZlecenieRaport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.topMarginBand1,
            this.detailsBand,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 50, 50);
            this.Version = "16.1";
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeWartosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.podsumowanie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahenci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Releases the designer components container only on an explicit dispose, then lets
            // the base report release its own bands and controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
