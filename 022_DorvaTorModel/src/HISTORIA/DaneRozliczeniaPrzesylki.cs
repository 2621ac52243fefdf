/*
 * Holds one shipment's cash-on-delivery settlement record, as filled from a database row by the
 * converter, and answers whether a given document id belongs to it.
 */
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DorvaTor.Model.HISTORIA
{
    public class DaneRozliczeniaPrzesylki
    {

        public DaneRozliczeniaPrzesylki()
        {
            // Starting with an empty list lets CzyPowiazanyZ enumerate the extra links without a
            // null check, as long as nobody assigns null later.
            DodatkowePowiazania = new List<DaneZrodla>();
        }
        public int ID { get; set; }
        public string IdPms { get; set; }
        public Zrodlo Pms { get; set; }
        public string NumerPms { get; set; }
  
        public MetodaEksportuEnum MetodaEksportu { get; set; }
        public string NazwaBazy { get; set; }
        public string GuidKonta { get; set; }
        public string NazwaKonta { get; set; }
        public List<DaneZrodla> DodatkowePowiazania { get; set; }

        public string NumerListu { get; set; }

        public DateTime DataEksportu { get; set; }
        public DateTime DataImportu { get; set; }
        public DateTime DataZamkniecia { get; set; }

        public decimal KwotaPobrania { get; set; }

        public decimal RozliczonaKwotaPobrania { get; set; }

        public StanRozliczeniaPobrania StanRozliczeniaPobrania { get; set; }

        public string NazwaOdbiorcy { get; set; }

        public RekordStatusu Status { get; set; }

        /// <summary>
        /// Matches by text: the id is turned into its decimal string, so 42 matches an IdPms or
        /// link Id of "42" but not "042". The main IdPms is tried first, then each extra link in
        /// order.
        /// </summary>
        public bool CzyPowiazanyZ(long idDokumentu)
        {
            if (IdPms == idDokumentu.ToString())
                return true;

            if (DodatkowePowiazania.Any() )
            {
                foreach(var dp in DodatkowePowiazania)
                {
                    if (dp.Id == idDokumentu.ToString())
                        return true;
                }
            }

            return false;
        }
    }
}
