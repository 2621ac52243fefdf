using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Wydruk własny: bierze definicję wydruku wskazaną w ustawieniach i dane zmienianych
    /// dokumentów zawężone do nich, i zapisuje je w katalogu wydruków jako parę plików o tej samej
    /// nazwie: definicję (.repx) i dane ze schematem (.xml), gotowe do wygenerowania wydruku.
    /// </summary>
    public class OperacjaWydruku : OperacjaMagazynowaBase
    {
        readonly UstawieniaOperacjiWydruku _ustawienia;
        readonly KontekstOperacjiMagazynowej _kontekst;
        readonly IDefinicjeWydrukowRepository _definicjeWydrukow;
        readonly string _sciezkaKataloguWydrukow;
        readonly IZrodloPozycjiDoMagazynuFiltrowanie _filtrowanie;

        /// <summary>
        /// bazaUstawien is accepted for the factory's signature; nothing here reads settings.
        /// </summary>
        public OperacjaWydruku(UstawieniaOperacjiWydruku ustawienia, KontekstOperacjiMagazynowej kontekst, IBazaUstawien bazaUstawien,
            IDefinicjeWydrukowRepository definicjeWydrukow, string sciezkaKataloguWydrukow, IZrodloPozycjiDoMagazynuFiltrowanie filtrowanie)
        {
            _ustawienia = ustawienia;
            _kontekst = kontekst;
            _definicjeWydrukow = definicjeWydrukow;
            _sciezkaKataloguWydrukow = sciezkaKataloguWydrukow;
            _filtrowanie = filtrowanie;
        }

        /// <summary>
        /// Zwraca false, gdy nie wskazano definicji wydruku albo nie ma jej w bazie.
        /// </summary>
        public override bool Wykonaj(TypObslugiwanejTransakcji typOperacji)
        {
            List<string> idDokumentow;
            switch (typOperacji)
            {
                case TypObslugiwanejTransakcji.Pojedyncze:
                    idDokumentow = new List<string>() { _kontekst.DanePrzetwarzanegoDokumentu.Id };
                    break;
                case TypObslugiwanejTransakcji.Grupowe:
                    idDokumentow = _kontekst.DaneDokumentowDoZmiany.Select(x => x.Id).ToList();
                    break;
                default:
                    throw new InvalidOperationException($"Brak obsługi wydruku dla typu transakcji: {typOperacji}");
            }

            var referencja = _ustawienia.GenerowanyWydruk;
            if (referencja == null || string.IsNullOrEmpty(referencja.IdRaportu)) return false;

            var definicja = _definicjeWydrukow.GetDefinicjeWydrukow(referencja.IdRaportu);
            if (definicja == null || definicja.Raport == null) return false;

            DataSet dane = _filtrowanie.TylkoDokument(_kontekst.PozycjeDokumentowDoZmianyDs, idDokumentow);

            Directory.CreateDirectory(_sciezkaKataloguWydrukow);
            string nazwa = Path.Combine(_sciezkaKataloguWydrukow, $"wydruk_{DateTime.Now:yyyyMMdd_HHmmss}_{Guid.NewGuid():N}");
            File.WriteAllBytes(nazwa + ".repx", definicja.Raport);
            dane.WriteXml(nazwa + ".xml", XmlWriteMode.WriteSchema);
            return true;
        }
    }
}
