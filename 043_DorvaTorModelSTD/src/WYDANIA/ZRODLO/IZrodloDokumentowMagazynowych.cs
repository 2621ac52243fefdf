/*
 * Contract that one document source implements. It identifies itself by a string id, lists its
 * warehouses, and supplies documents, items and product details by string ids and document kind.
 * It also searches products by barcode and manages product locations. In the other direction it
 * receives created documents, status changes, shipping-list numbers and sales-document requests.
 * Item lookup takes source-side document ids.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    public interface IZrodloDokumentowMagazynowych
    {
        string getIdZrodla();
        bool CzyDostepneDlaApi();
        DaneZrodlaDokumentow GetReferencja();
        List<string> GetMagazyny();
        List<DokumentZeZrodla> PobierzDokumentyDoImportu(RodzajDokumentu rodzaj);
        List<DokumentZeZrodla> PobierzDokumenty(List<string> idDokumentow, RodzajDokumentu rodzaj);
        List<PozycjaDokumentuZeZrodla> PobierzPozycjeDokumentow(List<string> idDokumentowZrodla, RodzajDokumentu rodzaj);
        List<SzczegolyTowaruZrodla> PobierzTowary(List<string> requestIdTowarow);
        List<string> WyszukajTowaryPoKodzie(string kodKreskowy);
        ZdjecieTowaru GetZdjecieTowaru(string idZdjecia);
        void DodajLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja);
        void UsunLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja);
        List<DaneKontrahenta> PobierzDostawcow();
        List<string> PobierzIdTowarow();

        /// <summary>
        /// Returns a ReferencjaDokumentuZrodla, the same type that WystawDokumentSprzedazy both
        /// takes and returns.
        /// </summary>
        ReferencjaDokumentuZrodla UtworzDokument(DOKUMENTY.TworzonyDokument dokument);
        void PowiadomOZmianieStatusu(ZmianaStatusuDoZrodla info);
        void PowiadomOUtworzeniuListu(string daneDokumentuIdDokumentuZrodla, string numerListu);
        ReferencjaDokumentuZrodla WystawDokumentSprzedazy(ReferencjaDokumentuZrodla zamowienie);
        string PobierzWystawDokumentSprzedazy(string idZamowienia);
    }
}
