/*
 * Holds one record's fetched data as up to three DataTables (records, parcels, goods) plus the
 * parameters read from the source, and can deep-copy itself or put its tables into a DataSet.
 */
using System.Data;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.POBIERANIE
{
    public class TabeleRekordu
    {
        public TabeleRekordu()
        {
        }

        public DataTable PobraneRekordy { get; set; }
        public DataTable PobraneRekordyPaczek { get; set; }
        public DataTable PobraneRekordyTowarow { get; set; }
        public OdczytaneParametrowZeZrodla Parametry { get; set; }

        public TabeleRekordu Copy()
        {
            var strumien = new TabeleRekordu();
            // The main table is copied without a null check, so it must be set before Copy; the
            // parcel and goods tables may be null.
            strumien.PobraneRekordy = PobraneRekordy.Copy();
            strumien.PobraneRekordyPaczek = PobraneRekordyPaczek?.Copy();
            strumien.PobraneRekordyTowarow = PobraneRekordyTowarow?.Copy();
            if (Parametry != null)
            {
                // Parameters are cloned by XML serialization, so the copy gets its own parameter
                // object.
                strumien.Parametry = SerializacjaXml.KlonujSerializujac(Parametry);
            }
            return strumien;
        }

        public DataSet GetDataSet()
        {
            var ds = new DataSet();
            if (PobraneRekordy!=null)
            {
                // A DataTable can belong to only one DataSet, so adding a table that is already in
                // another set throws.
                ds.Tables.Add(PobraneRekordy);
            }
            if (PobraneRekordyPaczek != null)
            {
                ds.Tables.Add(PobraneRekordyPaczek);
            }

            if (PobraneRekordyTowarow != null)
            {
                ds.Tables.Add(PobraneRekordyTowarow);
            }

            return ds;
        }
    }

}
