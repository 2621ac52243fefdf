/*
 * Builds LokacjaRuch pickup-point records from RUCH data, either from a DataRow read by fixed
 * column names or from a PointPwR object returned by the service. Both paths share KonwertujTyp
 * for the point type, so one unrecognised type text makes either conversion throw. KonwertujListe
 * maps an array in order through KonwertujPunkt.
 */
using System.Collections.Generic;
using System.Data;
using DorvaTor.External.Ruch.ApiRuch;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

namespace DorvaTor.External.Ruch.KONWETERY
{
    public class LokacjaRuchKonwerter
    {
        public static LokacjaRuch Konwertuj(DataRow dr)
        {
            var l=new LokacjaRuch
            {
                Kod = dr["DestinationCode"].ToString(),
                Ulica = dr["StreetName"].ToString(),
                NumerDomu = dr["BuildingNumber"].ToString(),
                Miasto = dr["City"].ToString(),
                Region = dr["District"].ToString(),
                Wojewodztwo = dr["Province"].ToString()
            };
            // A DBNull CashOnDelivery becomes false instead of reaching Convert.ToBoolean; the
            // string columns go through ToString, so a DBNull there becomes an empty string.
            l.CzyObslugaPobrania = dr["CashOnDelivery"] != System.DBNull.Value ? System.Convert.ToBoolean(dr["CashOnDelivery"]) : false;
            l.Dostepnosc=dr["Available"].ToString();
            l.Lokacja=dr["Location"].ToString();
            l.PSD=dr["PSD"].ToString();
            l.GodzinyOtwarcia=dr["OpeningHours"].ToString();
            var typPunktu=dr["PointType"].ToString();
            l.TypPunktu=KonwertujTyp(typPunktu);
            l.DlugoscGeograficzna=dr["Longitude"].ToString();
            l.SzerokoscGeograficzna=dr["Latitude"].ToString();
            return l;
        }

        /// <summary>
        /// Unparsable text throws InvalidOperationException naming the value rather than falling
        /// back to a default, so one bad row or point stops the whole conversion.
        /// </summary>
        private static TypPunktuPWR KonwertujTyp(string typPunktu)
        {
            TypPunktuPWR result;
            if (TypPunktuPWR.TryParse(typPunktu, out result))
            {
                return result;
            }
            else
            {
                throw new System.InvalidOperationException("Nie udało się skonwertować typu punktu RUCH: "+typPunktu);
            }
			
        }

        public static LokacjaRuch KonwertujPunkt(PointPwR point)
        {
            // A null point gives null rather than a record, so lists built from it can hold null
            // entries.
            if (point == null)
            {
                return null;
            }
            return new LokacjaRuch
            {
                Kod = point.DestinationCode,
                Ulica = point.StreetName,
                NumerDomu = point.BuildingNumber,
                Miasto = point.City,
                Region = point.District,
                Wojewodztwo = point.Province,
                CzyObslugaPobrania = point.CashOnDelivery,
                Dostepnosc = point.Aviable,
                Lokacja = point.Location,
                PSD = point.PSD.ToString(),
                GodzinyOtwarcia = point.OpeningHours,
                TypPunktu = KonwertujTyp(point.PointType),
                DlugoscGeograficzna = point.Longitude,
                SzerokoscGeograficzna = point.Latitude,
            };
        }

        public static List<LokacjaRuch> KonwertujListe(PointPwR[] data)
        {
            var l = new List<LokacjaRuch>();
            // data must not be null; the output keeps the input order and count, one entry per
            // array element.
            foreach (var point in data)
            {
                var lokacja = KonwertujPunkt(point);
                l.Add(lokacja);
            }
            return l;
        }
    }
}
