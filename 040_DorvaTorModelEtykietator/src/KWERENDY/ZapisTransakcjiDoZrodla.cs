/*
 * Executes the queries of each transaction against the source through the injected executor, one
 * call per transaction, and returns the sum of the values those calls return. A failure is logged
 * with the offending transaction serialized as XML and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
namespace DorvaTor.Model.Etykietator.KWERENDY
{
    public class ZapisTransakcjiDoZrodla : IZapisTransakcjiDoZrodla
    {
        private readonly IZrodloEtykietatoraWykonajTransakcje _zapisTransakcji;

        public ZapisTransakcjiDoZrodla(IZrodloEtykietatoraWykonajTransakcje zapisTransakcji)
        {
            _zapisTransakcji = zapisTransakcji ?? throw new ArgumentNullException(nameof(zapisTransakcji));
        }

        /// <summary>
        /// Null or empty input throws ArgumentException. Transactions run in list order, so when
        /// one fails, the ones before it have already been executed and the partial sum is not
        /// returned.
        /// </summary>
        public int Wykonaj(List<TransakcjaDoWykonania> transakcje)
        {
            if (transakcje == null || !transakcje.Any())
            {
                throw new ArgumentException("Nie podano listy transakcji do zapisu w bazie źródłowej.", nameof(transakcje));
            }

            int wynik = 0;
            foreach (var transakcja in transakcje)
            {
                try
                {
                    var kwerendy = transakcja.Kwerendy.Select(x => x.Kwerenda).ToList();

                    var zapisane = _zapisTransakcji.WykonajTransakcje(kwerendy);

                    wynik += zapisane;
                }
                catch (Exception ex)
                {
                    var komunikatBleu = $"Przy zapisie transakcji {transakcja.Nazwa} ({transakcja.Id}) wystąpił błąd: {ex.Message}";
                    // The wrapped exception keeps the original as its inner exception and carries
                    // the transaction's XML, so the log shows which queries failed.
                    var komunikatException = new KomunikatZOpisemException(komunikatBleu, ex)
                        .DodajDodatkoweInformacje(DorvaTor.ModelSTD.UTILS.SerializacjaXml.SerializeObjectToString<TransakcjaDoWykonania>(transakcja), "TRANSAKCJA WYWOLUJĄCA PROBLEM");
                    Loger.Instance.ZalogujBlad(komunikatException);
                    throw komunikatException;
                }
            }

            return wynik;
        }

        
    }


}
