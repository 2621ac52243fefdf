/*
 * Parses the TaskCentre license settings, held as XML text, into a key, three switches, a task id
 * and a server. Odczytaj reads the file TaskCentreLicense.qsr from the application base directory
 * and hands its text to the constructor. For each element the constructor takes the first one with
 * that name anywhere in the document, and it throws InvalidOperationException when an element is
 * missing or holds a bad value, so a partly valid file yields no object.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DorvaTor.Model.UZYTKOWNICY
{
    public class ParametryTaskCentre
    {
        public ParametryTaskCentre(string zawartoscPliku)
        {
            // Malformed text throws XmlException here, before any element is checked.
            XDocument xmlDocument = XDocument.Parse(zawartoscPliku);

            var noddLicencji = xmlDocument
               .Descendants("lc")
               .FirstOrDefault();

            if (noddLicencji == null)
            {
                throw new InvalidOperationException("Brak noda 'lc' w zawartosci");
            }

            // The key is taken as the element's text without any check; it may be empty.
            Klucz = noddLicencji.Value;

            var noddStart = xmlDocument
               .Descendants("tc")
               .FirstOrDefault();

            if (noddStart == null)
            {
                throw new InvalidOperationException("Brak noda 'tc' w zawartości");
            }

            if(string.IsNullOrWhiteSpace(noddStart.Value))
            {
                throw new InvalidOperationException("Zawartość noda 'tc' nie może być pusta");
            }
            // Only exactly "0" or "1" pass; a value with surrounding spaces, such as " 1", is
            // rejected.
            if(noddStart.Value != "0" && noddStart.Value != "1")
            {
                throw new InvalidOperationException($"Nod 'tc' może mieć wartość 0 albo 1, tc = {noddStart.Value}");
            }

            // One "tc" value drives all three switches: "1" parses to 1, which Convert.ToBoolean
            // turns into true for each of them.
            WlaczUstawienia = WlaczZapisWygladu = WlaczModuly = Convert.ToBoolean(int.Parse(noddStart.Value));


            // The "wc" element must exist and hold 0 or 1, but WlaczZapisWygladu keeps the value
            // taken from "tc".
            var noddZapiszWyglad = xmlDocument
               .Descendants("wc")
               .FirstOrDefault();

            if (noddZapiszWyglad == null)
            {
                throw new InvalidOperationException("Brak noda 'wc' w zawartości");
            }

            if (noddZapiszWyglad.Value != "0" && noddZapiszWyglad.Value != "1")
            {
                throw new InvalidOperationException($"Nod 'wc' może mieć wartość 0 lub 1, wc = {noddZapiszWyglad.Value}");
            }


            var noddTaskId = xmlDocument
               .Descendants("TaskID")
               .FirstOrDefault();

            if (noddTaskId == null)
            {
                throw new InvalidOperationException("Brak noda 'TaskID' w zawartości");
            }

            var TaskID = 0;

            // Accepts only whole numbers within int range: "12" passes, while "12.5" or an empty
            // value throws.
            if (!int.TryParse(noddTaskId.Value, out TaskID))
            {
                throw new InvalidOperationException($"Nod 'TaskID' musi być liczbą całkowitą, TaskID = {noddTaskId.Value}");
            }

            this.TaskId = TaskID;


            var noddServer = xmlDocument
               .Descendants("Server")
               .FirstOrDefault();

            if (noddServer == null)
            {
                throw new InvalidOperationException("Brak noda 'Server' w zawartości");
            }

            // The server element only has to exist; its text may be empty.
            TaskServer = noddServer.Value ?? string.Empty;
        }

        public string Klucz { get; set; }

        public bool WlaczUstawienia { get; set; }

        public bool WlaczZapisWygladu { get; set; }
        
        public bool WlaczModuly { get; set; }
        
        public int TaskId { get; set; }

        public string TaskServer { get; set; }


        /// <summary>
        /// Throws InvalidOperationException naming the path when the file is absent; any parsing
        /// failure from the constructor passes through to the caller.
        /// </summary>
        public static ParametryTaskCentre Odczytaj()
        {
            string sciezkaPliku = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaskCentreLicense.qsr");
            FileInfo fileInfo = new FileInfo(sciezkaPliku);
            if (fileInfo.Exists)
            {
                string tekstZawartosciPliku = File.ReadAllText(fileInfo.FullName);
                return new ParametryTaskCentre(tekstZawartosciPliku);
            }
            else
            {
                throw new InvalidOperationException($"Brak pliku z licencją TaskCentre: {sciezkaPliku}");
            }
        }
    }
}
