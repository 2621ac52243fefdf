using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorvaTor.Utils
{
    /// <summary>
    /// Kopiuje zawartość katalogu (pliki i podkatalogi) z nadpisaniem. Plik, którego nie udało się
    /// skopiować, nie przerywa kopiowania: trafia na listę PlikiNieSkopiowane.
    /// </summary>
    public class KopiowanieFolderow
    {
        private readonly List<FileInfo> _plikiNieSkopiowane = new List<FileInfo>();

        public List<FileInfo> PlikiNieSkopiowane
        {
            get { return _plikiNieSkopiowane; }
        }

        public bool CzySaNieskopiowanePliki
        {
            get { return _plikiNieSkopiowane.Any(); }
        }

        /// <summary>
        /// Kopiuje wszystko ze źródła do celu, pomijając pliki o nazwach z listy wykluczeń (bez
        /// względu na wielkość liter), także w podkatalogach.
        /// </summary>
        public void KopiujWszystkoOprocz(DirectoryInfo zrodlo, DirectoryInfo cel, List<string> wykluczenia)
        {
            var pomijane = new HashSet<string>(wykluczenia ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            Kopiuj(zrodlo, cel, pomijane);
        }

        private void Kopiuj(DirectoryInfo zrodlo, DirectoryInfo cel, HashSet<string> pomijane)
        {
            if (!cel.Exists)
            {
                cel.Create();
            }

            foreach (FileInfo plik in zrodlo.GetFiles())
            {
                if (pomijane.Contains(plik.Name))
                {
                    continue;
                }

                try
                {
                    plik.CopyTo(Path.Combine(cel.FullName, plik.Name), true);
                }
                catch (IOException)
                {
                    _plikiNieSkopiowane.Add(plik);
                }
                catch (UnauthorizedAccessException)
                {
                    _plikiNieSkopiowane.Add(plik);
                }
            }

            foreach (DirectoryInfo podkatalog in zrodlo.GetDirectories())
            {
                Kopiuj(podkatalog, new DirectoryInfo(Path.Combine(cel.FullName, podkatalog.Name)), pomijane);
            }
        }
    }
}
