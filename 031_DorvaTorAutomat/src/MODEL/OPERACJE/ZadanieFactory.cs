/*
 * Turns a RodzajZadania value into a new task object, giving it the settings plus the file history
 * and the database store held by the factory. Both stores are required when the factory is built.
 * Every call returns a fresh instance, so runs share state only through these stores. A kind
 * without a case throws.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model.Baza;
using DorvaTor.Model.HISTORIA;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Fabryka zadań w aplikacji
    /// </summary>
    public class ZadanieFactory
    {
        private readonly Historia _historia;
        /// <summary>
        /// The same object is passed to several tasks, sometimes in more than one role at once.
        /// </summary>
        private readonly BazaDanychPP _historiaCore;
        
        /// <summary>
        /// Tworzy fabrykę zadań
        /// </summary>
        /// <param name="historia">Historia listów zapisana w pliku</param>
        /// <param name="historiaCore">Historia w bazie sql det</param>
        /// <exception cref="ArgumentNullException"></exception>
        public ZadanieFactory(Historia historia, BazaDanychPP historiaCore)
        {
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            _historiaCore = historiaCore ?? throw new ArgumentNullException(nameof(historiaCore));
        }

        /// <summary>
        /// Zwraca zadanie na podstawie określonego rodzaju i ustawień
        /// </summary>
        /// <param name="rodzaj">rodzaj zadania</param>
        /// <param name="ustawienia">Ustawienia zadania</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="Exception"></exception>
        public IWykonanieZadania GetZadanie(RodzajZadania rodzaj, UstawienieZadaniaBase ustawienia)
        {
            // Null settings are rejected before the switch. Whether the settings fit the kind is
            // left to each task's constructor, which casts them and throws on a mismatch.
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            // The argument order differs between task constructors, so check each one when adding
            // a case.
            switch (rodzaj)
            {
                case RodzajZadania.AktualizacjaStatusowLogistycznych:
                    return new AktualizacjaStatusowLogistycznych(ustawienia, _historia, _historiaCore);
                case RodzajZadania.SubiektGtPrzeniesienieStatusu:
                    return new PrzeniesienieStatusowDoSubiektaGt(_historiaCore, ustawienia);
                case RodzajZadania.WfMagPrzeniesienieStatusu:
                    return new PrzeniesienieStatusowDoWfMag(_historiaCore, ustawienia);
                case RodzajZadania.EtykietaPrzeniesienieStatusow:
                    return new PrzeniesienieStatusowDoEtykiety(_historiaCore, ustawienia, _historia);
                case RodzajZadania.OrlenPaczkaAktualizacjaPunktow:
                    return new AktualizacjaPunktowOrlen(_historia, _historiaCore, ustawienia);
                case RodzajZadania.PocztaPolskaAktualizacjaPlacowek:
                    return new AktualizacjaPlacowekPoczty(ustawienia, _historia);
                case RodzajZadania.CzyszczenieBazy:
                    return new CzyszczenieBazy(_historiaCore, ustawienia);
                case RodzajZadania.SubiektGtStatusWydania:
                    // One database object serves as the document store, the user store and the
                    // carrier store.
                    return new PrzeniesienieStatusuWydaniaDoSubiektaGt(ustawienia, _historiaCore, _historiaCore, _historiaCore);
                case RodzajZadania.SubiektNexoPrzeniesienieStatusu:
                    return new PrzeniesienieStatusuWydaniaDoSubiektaNexo(ustawienia, _historiaCore, _historiaCore, _historiaCore);
                case RodzajZadania.ImportDokumentowDoMagazynu:
                    return new ImportDokumentowDoMagazynuService(ustawienia, _historiaCore, _historia);
                default:
                    // Any kind without a case, including new enum values, ends in a plain
                    // Exception naming the kind.
                    throw new Exception($"Brak mechanizmu generowania zadania dla rodzaju: {rodzaj}");
            }
        }
    }
}
