/*
 * Loads stored report layouts by id from the repository, binds each to a copy of a DataSet, and
 * then prints it, exports it to PDF or opens the PDF. Layouts come in two forms:
 * PrzygotujWydrukWlasny reads a saved report stream, while PrzygotujWydrukWlasnyXml reads an XML
 * layout. Each output path first exports a PDF into the printouts folder from
 * ParametryEtykietatora, so printing also leaves a file behind.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.IO;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.ModelSTD.WYDRUKI;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.Etykietator.DEFINICJE
{
    public class DefinicjeWydrukow
    {
        private readonly IDefinicjeWydrukowRepository _definicjeWydrukow;

        public DefinicjeWydrukow(IDefinicjeWydrukowRepository definicjeWydrukow)
        {
            if (definicjeWydrukow == null)
            {
                throw new ArgumentNullException(nameof(definicjeWydrukow));
            }
            _definicjeWydrukow = definicjeWydrukow;
        }

        /// <summary>
        /// The PDF is written before printing, so an export failure means nothing is printed.
        /// </summary>
        public void DrukujWlasny(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu, string nazwaDrukarki)
        {
            if (referencjaRaportu == null)
            {
                throw new KomunikatException("Nie podano definicji raportu do wydruku");
            }
            XtraReport report = PrzygotujWydrukWlasny(ds, referencjaRaportu);

            //drukuj
            ZapiszRaport(report);
            report.Print(nazwaDrukarki);
        }

        /// <summary>
        /// Uses only the XML layout form and returns the full path of the written PDF; an empty id
        /// fails here, before the repository is asked.
        /// </summary>
        public string UtworzIZapiszXml(DataSet ds, string idWzorcaWydruku)
        {
            if (string.IsNullOrEmpty(idWzorcaWydruku))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(idWzorcaWydruku));
            }

            return ZapiszRaport(PrzygotujWydrukWlasnyXml(ds, idWzorcaWydruku));
        }

        public void OtworzWlasny(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
            if (referencjaRaportu == null)
            {
                throw new KomunikatException("Nie podano definicji raportu do wydruku");
            }

            XtraReport report = PrzygotujWydrukWlasny(ds, referencjaRaportu);
            // The PDF is exported first and then opened from its saved path.
            PDF.Otworz(ZapiszRaport(report));
        }

        private static string ZapiszRaport(XtraReport report)
        {
            // Each export gets a new file named from a GUID in "N" format (32 hex digits, no
            // hyphens), so earlier files are not overwritten.
            string nazwaPliku = Path.Combine(ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Wydruki), Guid.NewGuid().ToString("N") + ".pdf");
            report.ExportToPdf(nazwaPliku);
            return nazwaPliku;
        }

        /// <summary>
        /// This overload dereferences referencjaRaportu without its own check; the public print and
        /// open methods check for null first.
        /// </summary>
        public XtraReport PrzygotujWydrukWlasny(DataSet ds, ReferencjaDefinicjiWydruku referencjaRaportu)
        {
            return PrzygotujWydrukWlasny(ds, referencjaRaportu.IdRaportu);
        }

        public XtraReport PrzygotujWydrukWlasny(DataSet ds, string idWzorcaWydruku)
        {
            // An unknown id ends in a KomunikatException that names the id.
            DefinicjaWydruku definicjaWydruku = _definicjeWydrukow.GetDefinicjeWydrukow(idWzorcaWydruku);

            if (definicjaWydruku == null)
            {
                throw new KomunikatException("Nie znaleziono raportu o id: " + idWzorcaWydruku);
            }

            // The report is bound to a copy, so the report's work on its data leaves the caller's
            // DataSet unchanged; ds must be non-null.
            DataSet dsKopia = ds.Copy();
            XtraReport report = XtraReport.FromStream(new MemoryStream(definicjaWydruku.Raport), true);
            report.DataSource = dsKopia;
            // A blank Kontekst leaves DataMember as stored in the layout.
            if (!string.IsNullOrWhiteSpace(definicjaWydruku.Kontekst))
            {
                report.DataMember = definicjaWydruku.Kontekst;
            }

            return report;
        }

        /// <summary>
        /// Same as the stream variant except that the layout bytes are read as XML, so a definition
        /// must be loaded by the method that matches its format.
        /// </summary>
        public XtraReport PrzygotujWydrukWlasnyXml(DataSet ds, string idWzorcaWydruku)
        {
            DefinicjaWydruku definicjaWydruku = _definicjeWydrukow.GetDefinicjeWydrukow(idWzorcaWydruku);

            if (definicjaWydruku == null)
            {
                throw new KomunikatException("Nie znaleziono raportu o id: " + idWzorcaWydruku);
            }

            DataSet dsKopia = ds.Copy();
            XtraReport report = XtraReport.FromXmlStream(new MemoryStream(definicjaWydruku.Raport), true);
            report.DataSource = dsKopia;
            if (!string.IsNullOrWhiteSpace(definicjaWydruku.Kontekst))
            {
                report.DataMember = definicjaWydruku.Kontekst;
            }

            return report;
        }
    }
}
