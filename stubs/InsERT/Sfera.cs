// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; it works in memory on what the caller put in (BazaNexo).
using System;
using InsERT.Moria.API;
using InsERT.Moria.Dokumenty.Logistyka;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// Opens handles to the host: here to the in-memory database (BazaNexo) registered under the
    /// connection's server and database name.
    /// </summary>
    public class MenedzerPolaczen
    {
        public bool DostepDoUI { get; set; }

        public Uchwyt Polacz(DanePolaczenia danePolaczenia, InsERT.Mox.Product.ProductId produkt)
        {
            var baza = BazaNexo.Znajdz(danePolaczenia.Serwer, danePolaczenia.BazaDanych);
            if (baza == null)
            {
                throw new InvalidOperationException($"Nie można połączyć się z bazą danych '{danePolaczenia.BazaDanych}' na serwerze '{danePolaczenia.Serwer}'.");
            }
            return new Uchwyt(baza);
        }
    }

    /// <summary>
    /// A session on one database: an operator logs in, then the managers the code asks for work on
    /// the database's records. After Dispose the session is closed.
    /// </summary>
    public class Uchwyt : IDisposable
    {
        readonly BazaNexo _baza;
        bool _zalogowany;
        bool _zamkniety;

        internal Uchwyt(BazaNexo baza)
        {
            _baza = baza;
        }

        public T PodajObiektTypu<T>()
        {
            if (_zamkniety)
                throw new ObjectDisposedException(nameof(Uchwyt));
            if (!_zalogowany)
                throw new InvalidOperationException("Nie zalogowano operatora.");

            var typ = typeof(T);
            object obiekt = null;
            if (typ == typeof(IDokumenty))
                obiekt = new MenedzerDokumentow(_baza, null, null);
            else if (typ == typeof(IZamowieniaOdKlientow))
                obiekt = new MenedzerDokumentow(_baza, TypDokumentu.Przychodzacy, null);
            else if (typ == typeof(IDokumentySprzedazy))
                obiekt = new MenedzerDokumentow(_baza, TypDokumentu.Sprzedazy, TypDokumentu.PA);
            else if (typ == typeof(IWydaniaZewnetrzne))
                obiekt = new MenedzerDokumentow(_baza, TypDokumentu.Wychodzacy, TypDokumentu.WZ);
            else if (typ == typeof(IRozchodyWewnetrzne))
                obiekt = new MenedzerDokumentow(_baza, TypDokumentu.RW, TypDokumentu.RW);
            else if (typ == typeof(IPrzesunieciaMiedzymagazynowe))
                obiekt = new MenedzerDokumentow(_baza, TypDokumentu.MM, TypDokumentu.MM);
            else if (typ == typeof(InsERT.Moria.Klienci.IPodmioty) || typ == typeof(InsERT.Moria.Asortymenty.IAsortymenty) || typ == typeof(InsERT.Moria.Asortymenty.IMagazyny))
                obiekt = new Kartoteki(_baza);
            else if (typ == typeof(InsERT.Moria.Flagi.IFlagiWlasne))
                obiekt = new FlagiWlasne(_baza);
            else if (typ == typeof(InsERT.Moria.Wydruki.IWydruki))
                obiekt = new Wydruki();
            else if (typ == typeof(InsERT.Moria.Urzadzenia.IFiskalizacjaDokumentu))
                obiekt = new FiskalizacjaDokumentu();

            if (obiekt == null)
                throw new NotSupportedException($"Zastępnik Sfery Subiekta nexo nie udostępnia obiektu typu {typ.FullName}.");
            return (T)obiekt;
        }

        /// <summary>
        /// True when the database has an operator with this login and password.
        /// </summary>
        public bool ZalogujOperatora(string login, string haslo)
        {
            if (_zamkniety)
                throw new ObjectDisposedException(nameof(Uchwyt));
            _zalogowany = login != null && _baza.Operatorzy.TryGetValue(login, out var hasloOperatora) && hasloOperatora == (haslo ?? string.Empty);
            return _zalogowany;
        }

        public void Dispose()
        {
            _zamkniety = true;
        }
    }
}
