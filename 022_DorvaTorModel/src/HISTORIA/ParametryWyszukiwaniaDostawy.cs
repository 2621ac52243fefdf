/*
 * Plain holder of delivery search criteria: five text filters, a date range and two integer ids,
 * with no validation or defaults of its own.
 */
using System;

namespace DorvaTor.Model.HISTORIA
{
    public class ParametryWyszukiwaniaDostawy
    {
        public string NazwaNadawcy { get; set; }
        public string NumerDokumentu { get; set; }
        public string MiejsceDostawy { get; set; }
        public string Uwaga { get; set; }
        public string Produkt { get; set; }

        public DateTime DataDostawyOd { get; set; }

        public DateTime DataDostawyDo { get; set; }

        public int IdRodzaju { get; set; }
        public int IdRodzajuStatusu { get; set; }
    }
}
