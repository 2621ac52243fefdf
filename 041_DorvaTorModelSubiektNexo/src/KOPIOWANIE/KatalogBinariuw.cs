/*
 * Works out where per-database deployment folders live under the current user's local application
 * data folder, and where a deployment's Binaries subfolder sits. The static helpers only combine
 * path strings and check nothing on disk. The obsolete instance methods list the deployment
 * subfolders, and UstalKatalog throws a described exception when none of them matches a database
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.SubiektNexo.KOPIOWANIE
{
    public class KatalogBinariuw
    {
        [Obsolete]
        public DirectoryInfo[] GetKatalogiBaz(string nazwaBazy)
        {
            var nexoDataPath = GetSciezkaDoKataloguBaz();

            DirectoryInfo dirNexo = new DirectoryInfo(nexoDataPath);

            return dirNexo.GetDirectories();
        }

        public static string GetSciezkaDoKataloguBaz()
        {
           return  System.IO.Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData), @"InsERT\Deployments\Nexo");
        }

        public static string GetSciezkaDoBinariow(string sciezkaDoBazy)
        {
            return System.IO.Path.Combine(sciezkaDoBazy, @"Binaries");
        }

        [Obsolete]
        public void UstalKatalog(string nazwaBazy)
        {
            var nexoDataPath = System.IO.Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData),@"InsERT\Deployments\Nexo");

            DirectoryInfo dirNexo = new DirectoryInfo(nexoDataPath);
            var directories = dirNexo.GetDirectories();

            // Matching is by substring on the folder name after every "Nexo_" is removed from the
            // database name, so "Nexo_Firma" looks for folders containing "Firma" and takes the
            // first one listed; nazwaBazy must not be null, since Replace is called on it.
            var katalogBazy = directories.FirstOrDefault(x => x.Name.Contains(nazwaBazy.Replace("Nexo_", "")));

            if (katalogBazy == null)
            {
                throw new KomunikatZOpisemException("Nie znaleziono katalogu z bibliotekami Subiekta nexo dla bazy " + nazwaBazy,
                    new List<string>()
                    {
                        "1. Upewnij się że Subiekt nexo PRO jest zainstalowany na tym stanowisku",
                        "2. Sprawdź czy w lokalizacji: '"+ nexoDataPath + "' jest katalog z bibliotekami nexo"
                    }
                    );
            }
        }

    }
}
