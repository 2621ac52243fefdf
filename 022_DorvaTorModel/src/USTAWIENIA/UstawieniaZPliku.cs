/*
 * Saves and loads settings objects as files under the directory given at construction, delegating
 * format and file access to Serializacja and logging how long each save or successful load took.
 * Loading returns a fresh default instance when deserialization yields null, and wraps any failure
 * in an exception carrying the full file path and a hint for the user.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DorvaTor.Model.USTAWIENIA
{
    public class UstawieniaZPliku : IBazaUstawienPlikowych
    {
        /// <summary>
        /// Katalog zewnętrzny względem samego programu - pozwala to jeszcze na dodatkowe uzyskanie niezależnośći kilku programów
        /// </summary>
        public string KatalogInicjalny { get; private set; }

        /// <summary>
        /// Tworzy obiekt zapewing dostęp do ustawień przechowywanych w plikach
        /// </summary>
        /// <param name="katalogInicjalny">dodatkowy katalog względem coreLocation do którego gromadzone będzie storge - powinien być zdefiniowany na niskim posiomie nadrzędności </param>
        public UstawieniaZPliku(string katalogInicjalny)
        {
            KatalogInicjalny = katalogInicjalny;
        }

        public void DoPliku(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku ustawienie)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();

            Serializacja.SerializeObjectToString(ustawienie);

            // The settings object supplies its own file name, which is resolved under
            // KatalogInicjalny.
            string nazwaPlikuZUstawieniami = ustawienie.GetNazwaPliku();
            Serializacja.SerializeObject(ustawienie, nazwaPlikuZUstawieniami, KatalogInicjalny);

            Loger.Instance.ZalogujWydajnoscMetody(stopwatch.Elapsed, -1, ustawienie.GetNazwaPliku());
        }

        public T ZPliku<T>(string nazwaPliku) where T : new()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            try
            {
                var obj = Serializacja.DeSerializeObject<T>(nazwaPliku, KatalogInicjalny);
                // The new() constraint allows a default instance when the file yields nothing, so
                // callers never receive null.
                if (obj == null)
                {
                    obj = new T();
                }

                Loger.Instance.ZalogujWydajnoscMetody(stopwatch.Elapsed, -1, nazwaPliku);

                return obj;

            }
            catch (Exception ex)
            {

                // The original exception is kept as the inner exception, and the message adds
                // KatalogInicjalny combined with the file name so the exact file is visible.
                throw new KomunikatZOpisemException(
                                        $@"Podczas wczytywania pliku ustawień wystąpił błąd: " +
                                        $"{ex.Message}" + Environment.NewLine +
                                        $@"{Path.Combine(KatalogInicjalny, nazwaPliku)}",
                                        string.Empty,
                                        new List<string> { "Upewnij się że wczytywany plik ustawień jest poprawny." },
                                        ex);
            }
        }

        public bool CzyIstnieje(string nazwaPlikuUstawien)
        {
            // Checks existence only; a file that exists but cannot be deserialized still fails in
            // ZPliku.
            return File.Exists(Path.Combine(KatalogInicjalny, nazwaPlikuUstawien));
        }
    }
}
