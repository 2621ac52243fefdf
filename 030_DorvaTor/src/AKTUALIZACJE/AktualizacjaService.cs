/*
 * Downloads an XML list of updates from a fixed URL into the application's main directory and
 * reads it back as update entries. PobierzAktualizacje removes the local file, downloads to a
 * temporary path, then copies that over the target and deletes it, logging any exception and
 * returning false. OdczytajAktualizacje deserializes the same file, and both methods find it
 * through SciezkaDoPliku.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace AKTUALIZACJE
{
    class AktualizacjaService
    {
        const string NAZWA_PLIKU = "aktualizacje.xml";
        const string URL = @"http://updates.example/app/aktualizacje.xml";
        internal AktualizacjaService()
        {

        }


        internal static bool PobierzAktualizacje()
        {
            bool sukces = false;
            WebClient wc = new WebClient();
            string tmp = SciezkaDoPliku();
            if (File.Exists(tmp))
            {
                File.Delete(tmp);
            }

            // The download goes to a sibling path whose extension becomes "._xml", so
            // aktualizacje.xml turns into aktualizacje._xml.
            tmp = tmp.Replace(".xml", "._xml");

            try
            {
                wc.DownloadFile(URL, tmp);

                // Success is reported only when the downloaded file exists and has been copied to
                // the target path.
                if (File.Exists(tmp))
                {
                    string dest = SciezkaDoPliku();
                    File.Delete(dest);
                    File.Copy(tmp, dest);
                    File.Delete(tmp);
                    sukces = true;
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                sukces = false;
            }
            finally
            {
                wc.Dispose();
            }

            return sukces;

        }

        private static string SciezkaDoPliku()
        {
           return System.IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), NAZWA_PLIKU);
        }

        internal static List<AKTUALIZACJE.MODEL.Aktualizacja> OdczytajAktualizacje()
        {
            List<AKTUALIZACJE.MODEL.Aktualizacja> aktualizacje = new List<AKTUALIZACJE.MODEL.Aktualizacja>();
            string sciezka = SciezkaDoPliku();
            if (File.Exists(sciezka))
            {
                aktualizacje = DorvaTor.Model.COMON.Serializacja. DeSerializeObject<List<AKTUALIZACJE.MODEL.Aktualizacja>>(sciezka, MiejsceZapisu.Glowny);
                // A missing file or a null deserialization result both give an empty list, so
                // callers get a non-null list.
                if(aktualizacje == null)
                {
                    aktualizacje = new List<AKTUALIZACJE.MODEL.Aktualizacja>();
                }
            }

            return aktualizacje;
        }
    }
}
