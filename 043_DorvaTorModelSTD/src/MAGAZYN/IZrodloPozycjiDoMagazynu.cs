/*
 * Disposable data-source contract that also narrows DataSets through
 * IZrodloPozycjiDoMagazynuFiltrowanie. WczytajUstawienia loads the global settings.
 * UstawKontekstMagazynu sets a symbolMagazynu context and UsunKontekstMagazynu removes it.
 * Document rows come back as DataTables, selected by date range, by id list, by number, or by a
 * start date for pickup. Positions for chosen rows come back as a DataSet.
 * ZmienionoStatusDokumentu receives a document, its new StanKompletacjiDokumentu and the action
 * context.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    public interface IZrodloPozycjiDoMagazynu : IZrodloPozycjiDoMagazynuFiltrowanie, IDisposable
    {
        /// <summary>
        /// Wgrywa ustawienia globalne, niezbędne do poprawnego wyświetlenia danych w magazynie
        /// </summary>
        void WczytajUstawienia();

        void UstawKontekstMagazynu(string symbolMagazynu);

        void UsunKontekstMagazynu();

        DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<DaneZrodla> dokumenty);

        DataTable PobierzDokumenty(List<string> idDokumentow);

        DataTable PobierzDokumentyDoPodjecia(DateTime dataOd);

        DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<string> idDokumentow);

        /// <summary>
        /// Pobiera dokumenty odpowiadającym podanemu numerowi
        /// </summary>
        DataTable PobierzDokumentPoNumerze(string numerDokumentu);

        /// <summary>
        /// Returns one DataSet for the passed rows; documents that have no positions are handed
        /// back through the out list as DaneZrodla.
        /// </summary>
        DataSet PobierzPozycje(List<DataRow> dokumenty, out List<DaneZrodla> dokumentyBezPozycji);

        void ZmienionoStatusDokumentu(DaneZrodla dokument, StanKompletacjiDokumentu status, IKontekstOperacjiMagazynowejDoAkcji kontekst);

        List<string> GetMagazyny();

        Zrodlo RodzajZrodla { get; }
        string NazwaBazy { get; }
    }
}
