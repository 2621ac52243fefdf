/*
 * Builds a SQL Server query that reads line items of the given documents, joined to their goods
 * records. Columns are aliased with KolPozWydania constants so the caller can read them by name.
 * Rows are filtered by goods kind and by document id. Both id lists are turned into IN clauses
 * with Laczenie.ZlaczKlauzuleIN.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    internal class QueryPobieraniaPozycji
    {
        /// <summary>
        /// czyHandlowy picks which document id column is both returned and filtered on.
        /// idRodzajuTowaru limits rows to the listed goods kinds.
        /// </summary>
        public static string Get(
            List<int> idDoSprawdzenia,
           bool czyHandlowy,
           List<int> idRodzajuTowaru)
        {
            // The chosen column is used in both the SELECT list and the WHERE clause, so returned
            // ids always match the filter.
            string kolIdDokumentu = czyHandlowy
            ? "poz.ob_DokHanId"
            : "ob_DokMagId";



            // When ob_Status is 1 and ob_DoId points to another line, the quantities come from
            // that line. Each is this line's quantity times ob_Znak plus the linked line's
            // quantity. For example, 2 × -1 + 5 gives 3. Otherwise the line's own quantity is
            // used. The LEFT JOIN keeps lines with no goods record, and their goods columns come
            // back NULL. RODZAJ_NAZWA is NULL for kind codes other than 1, 2, 4 and 8. NOLOCK
            // reads both tables without taking shared locks.
            return $@"
                    SELECT 
                    	poz.ob_Id AS {KolPozWydania.ID_POZYCJI}
                    	,{kolIdDokumentu} AS {KolPozWydania.ID_DOKUMENTU}
                    	,poz.ob_Opis AS {KolPozWydania.OPIS_POZYCJI}
                    	-- ,poz.ob_TowRodzaj AS POZ_RODZ_TOW
                    	        	,poz.ob_TowId {KolPozWydania.ID_TOWARU}
                    	    
                        ,case WHEN  poz.ob_Status = 1 AND poz.ob_DoId > 0
                            THEN
                                (SELECT (poz.ob_Ilosc * poz.ob_Znak) + ob_Ilosc FROM dok_Pozycja WHERE ob_Id = poz.ob_DoId)
                            ELSE	                
                                poz.ob_Ilosc
                            END AS {KolPozWydania.ILOSC}
                    ,case WHEN  poz.ob_Status = 1 AND poz.ob_DoId > 0
                            THEN
                                (SELECT (poz.ob_Ilosc * poz.ob_Znak) + ob_Ilosc FROM dok_Pozycja WHERE ob_Id = poz.ob_DoId)
                            ELSE	                
                                poz.ob_Ilosc
                            END AS ILOSC_BRAKUJACA 
                        ,case WHEN  poz.ob_Status = 1 AND poz.ob_DoId > 0
                            THEN
                                (SELECT (poz.ob_IloscMag * poz.ob_Znak) + ob_IloscMag FROM dok_Pozycja WHERE ob_Id = poz.ob_DoId)
                            ELSE	                
                                poz.ob_IloscMag
                            END AS {KolPozWydania.ILOSC_PODST}
                    
                    	,poz.ob_Jm AS {KolPozWydania.JEDN_MIARY}
                    	,tow.tw_JednMiary AS {KolPozWydania.JEDN_MIARY_PODST}
                    	
                    	,tow.tw_Symbol AS {KolPozWydania.SYMBOL_TOWARU}
                    	        	,tow.tw_Nazwa AS {KolPozWydania.NAZWA_TOWARU}
                    	
                    	,tow.tw_Rodzaj AS RODZAJ
                    	,CASE tow.tw_Rodzaj
                    		WHEN 1 THEN 'Towar'
                    		WHEN 2 THEN 'Usługa'
                    		WHEN 4 THEN 'Opakowanie'
                    		WHEN 8 THEN 'Komplet'
                    		END AS RODZAJ_NAZWA
                    		,tow.tw_Masa AS {KolPozWydania.MASA_PODST}
                    		,'kg' AS {KolPozWydania.MASA_PODST_JM}
                   	
                    FROM dok_Pozycja poz WITH (NOLOCK)
                    	LEFT OUTER JOIN tw__Towar tow WITH (NOLOCK) ON (poz.ob_TowId = tow.tw_Id)
                                
            WHERE 
            poz.ob_TowRodzaj IN ({Laczenie.ZlaczKlauzuleIN(idRodzajuTowaru)})
                        AND {kolIdDokumentu} IN ({Laczenie.ZlaczKlauzuleIN(idDoSprawdzenia)})";
        }
    }
}
