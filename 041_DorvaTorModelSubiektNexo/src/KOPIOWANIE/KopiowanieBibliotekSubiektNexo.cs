/*
 * Copies the library files from a deployment folder into the program folder given to the
 * constructor, leaving out four fixed assembly names plus any names in ListaWykluczen. Kopiuj
 * checks that the source exists, hands the copy to KopiowanieFolderow, then reads that object's
 * record of files it could not copy. Failures reach the caller as KomunikatZOpisemException: a
 * missing folder and uncopied files are raised directly, and any other exception is logged and
 * wrapped with steps for copying by hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Utils;

namespace DorvaTor.Model.SubiektNexo.KOPIOWANIE
{
    public class KopiowanieBibliotekSubiektNexo : IKopiowanieBibliotekSubiektNexo
    {
        /// <summary>
        /// Destination folder for every copy, fixed for the life of the instance.
        /// </summary>
        private string _sciezkaProgramu;

        public KopiowanieBibliotekSubiektNexo(string sciezkaProgramu)
        {
            _sciezkaProgramu = sciezkaProgramu;
        }

        /// <summary>
        /// Names of further files left out of the copy.
        /// </summary>
        public List<string> ListaWykluczen { get; set; }

        public void Kopiuj(string katalogBazowy)
        {
            var dir = new DirectoryInfo(katalogBazowy);
            if (dir==null || !dir.Exists)
            {
                throw new KomunikatZOpisemException("Nie znaleziono katalogu z bibliotekami Subiekta nexo. Prosimy o skopiowanie samodzielne",
                    new List<string>()
                    {
                        "1. Przejdź do katalogu: " +katalogBazowy,
                        "2. Skopiuj (z nadpisaniem) wszystkie pliki i katalogi do lokalizacji: " + _sciezkaProgramu,
                        "3. Uruchom ponownie program DorvaTor"
                    });
            }
            try
            {
                // These four names are excluded on every call; ListaWykluczen entries are appended
                // after them, and a null ListaWykluczen leaves only these four.
                var nowyformat = new List<string>()
                {
                    "System.ValueTuple.dll" ,
                    "Newtonsoft.Json.dll",

                    "System.Net.Http.dll",
                    "System.Net.Http.Primitives.dll"
                };
                if (ListaWykluczen != null) nowyformat.AddRange(ListaWykluczen);

                KopiowanieFolderow kopiowanie = new KopiowanieFolderow();
                kopiowanie.KopiujWszystkoOprocz(dir, new DirectoryInfo(_sciezkaProgramu),
                nowyformat);
                if (kopiowanie.CzySaNieskopiowanePliki)
                {
                    // One header line, then one line per failed file name, so two failures give
                    // three lines in the exception's description.
                    var bl = new StringBuilder();
                    bl.AppendLine("Lista plików których nie udało się skopiować:");
                    foreach (FileInfo fileInfo in kopiowanie.PlikiNieSkopiowane)
                    {
                        bl.AppendLine(fileInfo.Name);
                    }

                    throw new KomunikatZOpisemException(
                        "Nie udało się skopiować wszystkich plików. Program może nie działać prawidłowo. Spróbuj skopiować pliki ręcznie, według instrukcji z pomocy", bl.ToString(), null);
                }
            }
            catch (KomunikatZOpisemException )
            {
                // Rethrown unchanged so the uncopied-files exception above, or any other exception
                // that already has a description, is not wrapped again by the generic handler
                // below.
                throw;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw new KomunikatZOpisemException(
                    "Nie udało się skopiować bibliotek potrzebnych do uruchomienia sfery Subiekta nexo." +
                    Environment.NewLine + e.Message, string.Empty,
                    new List<string>()
                    {
                        "1. Przejdź do katalogu: " + katalogBazowy,
                        "2. Skopiuj (z nadpisaniem) wszystkie pliki i katalogi do lokalizacji: " + _sciezkaProgramu,
                        "3. Uruchom ponownie program DorvaTor"
                    },
                    e);
            }
        }
    }
}
