/*
 * Adds item lines to an existing Sfera document and saves it, behind
 * IDokumentDoUzupelnieniaOpakowan. The factory picks a handler by SymbolDokumentu. Each handler
 * keeps in fields the Sfera handle from its constructor and the document loaded by
 * WczytajDokument, so calls must run in order: WczytajDokument, then any number of DodajPozycje,
 * then Zapisz, and WypiszBledy when saving fails. The four handlers differ only in the Sfera
 * collection and the document interface they use.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.Sfera.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Mox.ObiektyBiznesowe;

namespace DorvaTor.Model.SubiektNexo.Sfera.OPAKOWANIA
{
    /// <summary>
    /// Works on external issue documents fetched through IWydaniaZewnetrzne; the other handlers
    /// below repeat this logic for their own document types.
    /// </summary>
    public class DokumentDoUzupelnieniaOpakowanWZ : IDokumentDoUzupelnieniaOpakowan
    {
        IWydanieZewnetrzne _dokument;
        Uchwyt _sfera;
        public DokumentDoUzupelnieniaOpakowanWZ(Uchwyt sfera)
        {
            _sfera = sfera;
        }
        public void WczytajDokument(int idDokumentu)
        {
            // Scans all rows of the collection's Dane for the first row with the given Id. With no
            // match, daneDokumentu is null, and that null is what Znajdz receives. Until this
            // method runs, _dokument stays null, so the other methods would throw
            // NullReferenceException.
            var dokumentySprzedazy = _sfera.PodajObiektTypu<IWydaniaZewnetrzne>();
            //for db entity
            var daneDokumentu = dokumentySprzedazy.Dane.Wszystkie().FirstOrDefault(x => x.Id == idDokumentu);
            _dokument = dokumentySprzedazy.Znajdz(daneDokumentu);
        }


        public void DodajPozycje(Asortyment asortyment, int  ilosc)
        {           
            // The line is added with quantity 1 in the item's sales unit, and then Ilosc is
            // overwritten with the requested amount. For example, ilosc 5 leaves the new line at
            // 5.
            var pozycja = _dokument.Pozycje.Dodaj(asortyment, 1, asortyment.JednostkaSprzedazy);
            pozycja.Ilosc = ilosc;
        }
        public bool Zapisz()
        {
            // Przelicz always runs before Zapisz, and the bool result of Zapisz is returned
            // unchanged. On false, callers can read the messages with WypiszBledy.
            _dokument.Przelicz();
            return _dokument.Zapisz();
        }

        public string WypiszBledy()
        {
            List<string> bledy = _dokument.WypiszBledy();
            // A null or empty error list yields string.Empty rather than null. Otherwise the
            // messages are passed to ZlaczStringi with Environment.NewLine.
            if (bledy == null || bledy.Any() == false)
            {
                return string.Empty; ;
            }
            return bledy.ZlaczStringi(Environment.NewLine);
        }         
    }

    /// <summary>
    /// Same steps as the WZ handler, carried out over IZamowieniaOdKlientow and
    /// IZamowienieOdKlienta.
    /// </summary>
    public class DokumentDoUzupelnieniaOpakowanZK : IDokumentDoUzupelnieniaOpakowan
    {
        IZamowienieOdKlienta _dokument;
        Uchwyt _sfera;
        public DokumentDoUzupelnieniaOpakowanZK(Uchwyt sfera)
        {
            _sfera = sfera;
        }
        public void WczytajDokument(int idDokumentu)
        {
            var dokumentySprzedazy = _sfera.PodajObiektTypu<IZamowieniaOdKlientow>();
            //for db entity
            var daneDokumentu = dokumentySprzedazy.Dane.Wszystkie().FirstOrDefault(x => x.Id == idDokumentu);
            _dokument = dokumentySprzedazy.Znajdz(daneDokumentu);
        }


        public void DodajPozycje(Asortyment asortyment, int ilosc)
        {
            var pozycja = _dokument.Pozycje.Dodaj(asortyment, 1, asortyment.JednostkaSprzedazy);
            pozycja.Ilosc = ilosc;
        }
        public bool Zapisz()
        {
            _dokument.Przelicz();
            return _dokument.Zapisz();
        }

        public string WypiszBledy()
        {
            List<string> bledy = _dokument.WypiszBledy();
            if (bledy == null || bledy.Any() == false)
            {
                return string.Empty; ;
            }
            return bledy.ZlaczStringi(Environment.NewLine);
        }
    }

    public class DokumentDoUzupelnieniaOpakowanFactory
    {
        /// <summary>
        /// Chooses the handler by symbol: PZ gets the internal-issue handler, WZ the external-issue
        /// one and ZK the customer-order one, while FS, PA and PI share the sales-document handler.
        /// Any other value, including Nierozpoznany from SymbolDokumentuKonwerter, throws
        /// NotImplementedException naming the symbol; for example, FS returns a new
        /// DokumentDoUzupelnieniaOpakowanDS.
        /// </summary>
        public static IDokumentDoUzupelnieniaOpakowan Get(SymbolDokumentu symbol, Uchwyt sfera)
        {
            if (symbol == SymbolDokumentu.PZ)
            {
                return new DokumentDoUzupelnieniaOpakowanRW(sfera);
            }
            else if (symbol == SymbolDokumentu.WZ)
            {
                return new DokumentDoUzupelnieniaOpakowanWZ(sfera);
            }
            else if (symbol == SymbolDokumentu.ZK)
            {
                return new DokumentDoUzupelnieniaOpakowanZK(sfera);
            }
            else if (symbol == SymbolDokumentu.FS || symbol == SymbolDokumentu.PA || symbol == SymbolDokumentu.PI)
            {
                return new DokumentDoUzupelnieniaOpakowanDS(sfera);

            }




            throw new NotImplementedException($"Brak obslugi dokumentu {symbol} przy uzupełnianiu opakowań");
        }
    }

    /// <summary>
    /// Serves all three sales symbols, FS, PA and PI, through IDokumentySprzedazy.
    /// </summary>
    public class DokumentDoUzupelnieniaOpakowanDS : IDokumentDoUzupelnieniaOpakowan
    {
        IDokumentSprzedazy _dokument;
        Uchwyt _sfera;
        public DokumentDoUzupelnieniaOpakowanDS(Uchwyt sfera)
        {
            _sfera = sfera;
        }
        public void WczytajDokument(int idDokumentu)
        {
            var dokumentySprzedazy = _sfera.PodajObiektTypu<IDokumentySprzedazy>();
            //for db entity
            var daneDokumentu = dokumentySprzedazy.Dane.Wszystkie().FirstOrDefault(x => x.Id == idDokumentu);
            _dokument = dokumentySprzedazy.Znajdz(daneDokumentu);
        }


        public void DodajPozycje(Asortyment asortyment, int ilosc)
        {
            var pozycja = _dokument.Pozycje.Dodaj(asortyment, 1, asortyment.JednostkaSprzedazy);
            pozycja.Ilosc = ilosc;
        }
        public bool Zapisz()
        {
            _dokument.Przelicz();
            return _dokument.Zapisz();
        }

        public string WypiszBledy()
        {
            List<string> bledy = _dokument.WypiszBledy();
            if (bledy == null || bledy.Any() == false)
            {
                return string.Empty; ;
            }
            return bledy.ZlaczStringi(Environment.NewLine);
        }
    }

    /// <summary>
    /// Uses IRozchodyWewnetrzne; the factory returns this handler for the PZ symbol.
    /// </summary>
    public class DokumentDoUzupelnieniaOpakowanRW : IDokumentDoUzupelnieniaOpakowan
    {
        IRozchodWewnetrzny _dokument;
        Uchwyt _sfera;
        public DokumentDoUzupelnieniaOpakowanRW(Uchwyt sfera)
        {
            _sfera = sfera;
        }
        public void WczytajDokument(int idDokumentu)
        {
            var rozchody = _sfera.PodajObiektTypu<IRozchodyWewnetrzne>();
            //for db entity
            var daneDokumentu = rozchody.Dane.Wszystkie().FirstOrDefault(x => x.Id == idDokumentu);
            _dokument = rozchody.Znajdz(daneDokumentu);
        }


        public void DodajPozycje(Asortyment asortyment, int ilosc)
        {
            var pozycja = _dokument.Pozycje.Dodaj(asortyment, 1, asortyment.JednostkaSprzedazy);
            pozycja.Ilosc = ilosc;
        }
        public bool Zapisz()
        {
            _dokument.Przelicz();
            return _dokument.Zapisz();
        }

        public string WypiszBledy()
        {
            List<string> bledy = _dokument.WypiszBledy();
            if (bledy == null || bledy.Any() == false)
            {
                return string.Empty; ;
            }
            return bledy.ZlaczStringi(Environment.NewLine);
        }
    }
}
