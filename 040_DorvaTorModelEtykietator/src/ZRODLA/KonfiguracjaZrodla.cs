using System;
using System.Collections.Generic;
using System.Data.Common;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.BAZY.MYSQL;
using DorvaTor.Model.BAZY.ORACLE;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
    /// <summary>
    /// The labeller's source database: which server and its connection, the queries that read the
    /// records, the column mappings and the transactions run afterwards. Stored in the profile's
    /// settings as XML.
    /// </summary>
    [Serializable]
    public class KonfiguracjaZrodla : IKonfiguracjaZrodla
    {
        public RodzajSerwera Rodzaj { get; set; }

        public KonfiguracjaPolaczeniaFirebird KonfiguracjaFirebird { get; set; }

        public KonfiguracjaPolaczeniaMsSql KonfiguracjaMsSql { get; set; }

        public KonfiguracjaPolaczeniaMySql KonfiguracjaMySql { get; set; }

        public KonfiguracjaPolaczeniaOracle KonfiguracjaOracle { get; set; }

        public string SelectRekordow { get; set; }

        public string SelectRekordowPoReferencji { get; set; }

        public string SelectRekordowNaZestawienie { get; set; }

        public string SelectRekordowPodpaczki { get; set; }

        public string SelectRekordowTowarow { get; set; }

        public MapowanieAdresuOdbiorcyZeZrodla DaneOdbiorcy { get; set; }

        public MapowanieParametrowZeZrodla Parametry { get; set; }

        public MapowanieParametrowPaczki Paczki { get; set; }

        public MapowanieParametrowTowarow Towary { get; set; }

        public List<TransakcjaDoWykonania> TransakcjePoPrzygotowaniu { get; set; } = new List<TransakcjaDoWykonania>();

        public List<TransakcjaDoWykonania> TransakcjePoBledzie { get; set; } = new List<TransakcjaDoWykonania>();

        public List<TransakcjaDoWykonania> TransakcjeStatusow { get; set; } = new List<TransakcjaDoWykonania>();

        /// <summary>
        /// An unset part gets an empty mapping, which reads nothing from the row.
        /// </summary>
        public MapowaniaParametrowZeZrodla GetMapowania()
        {
            return new MapowaniaParametrowZeZrodla
            {
                Odbiorca = DaneOdbiorcy ?? new MapowanieAdresuOdbiorcyZeZrodla(),
                Parametry = Parametry ?? new MapowanieParametrowZeZrodla(),
                Paczki = Paczki ?? new MapowanieParametrowPaczki(),
                Towary = Towary ?? new MapowanieParametrowTowarow()
            };
        }

        /// <summary>
        /// Name of the source database of the chosen server; empty when its connection is not set.
        /// </summary>
        public string GetBazaDanych()
        {
            switch (Rodzaj)
            {
                case RodzajSerwera.Firebird:
                    return KonfiguracjaFirebird?.BazaDanych ?? string.Empty;
                case RodzajSerwera.MsSql:
                    return KonfiguracjaMsSql?.NazwaBazyDanych ?? string.Empty;
                case RodzajSerwera.MySql:
                    return KonfiguracjaMySql?.NazwaBazyDanych ?? string.Empty;
                case RodzajSerwera.Oracle:
                    // Oracle's connection holds only a connection string; its data source names the
                    // database.
                    var budowniczy = new DbConnectionStringBuilder { ConnectionString = KonfiguracjaOracle?.ConnectionString ?? string.Empty };
                    return budowniczy.TryGetValue("Data Source", out object zrodlo) ? zrodlo.ToString() : string.Empty;
                default:
                    return string.Empty;
            }
        }
    }
}
