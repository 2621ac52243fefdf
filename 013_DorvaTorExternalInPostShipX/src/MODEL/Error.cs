/*
 * Turns an error response (status, error code, message and a free-form details value) into a flat
 * list of readable lines. GetLista writes a header line from message, status and error, then
 * checks the exact runtime type of details and hands it to one of the private helpers. Those
 * helpers walk nested dictionaries and arrays recursively and put the chain of keys in front of
 * each leaf string. Only the exact types tested are expanded; any other details value adds nothing
 * beyond the header.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    #region Error
    public class Error
    {
        public Error()
        {
            // Starting details as an empty string-array dictionary means a fresh Error yields only
            // the header line from GetLista.
            details = new Dictionary<string, string[]>();
        }
        public int status { get; set; }
        public string error { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Being dynamic, details can hold whichever shape is assigned; GetLista picks how to read
        /// it from its runtime type.
        /// </summary>
        public dynamic details { get; set; }

        public List<string> GetLista()
        {
            List<string> lista = new List<string>();
            // The header always comes first, e.g. message "Invalid data", status 400 and error
            // "validation_failed" give "Invalid data (status: 400 - validation_failed)".
            lista.Add($"{message} (status: {status} - {error})");
            if (details != null)
            {
                // Each branch compares GetType() for equality, so a derived type or any other
                // collection type matches none of them and adds no lines.
                if (details.GetType() == typeof(Dictionary<string, string[]>))
                {
                    var slownik = (Dictionary<string, string[]>)details;
                    var opisy = OpisyZeSlownika(slownik);
                    lista.AddRange(opisy);
                }
                else if (details.GetType() == typeof(object[]))
                {
                    var opisy = OpisyZObiektu(details);
                    lista.AddRange(opisy);
                }
                else if (details.GetType() == typeof(Dictionary<string, object[]>))
                {
                    var slownik = (Dictionary<string, object[]>)details;
                    var opisy = OpisyZeSlownika(slownik);
                    lista.AddRange(opisy);
                }
                else if (details.GetType() == typeof(Dictionary<string, object>))
                {
                    Dictionary<string, object> slownik = (Dictionary<string, object>)details;
                    var opisy = OpisyZeSlownika(slownik);
                    lista.AddRange(opisy);
                }
            }
            return lista;
        }
        private List<string> OpisyZObiektu(object[] obiekty)
        {
            List<string> lista = new List<string>();
            foreach (object rzecz in obiekty)
            {
                // Plain strings are added as they are, with no key prefix; dictionaries are
                // expanded; elements of any other type are skipped.
                if (rzecz.GetType() == typeof(string))
                {
                    lista.Add(rzecz.ToString());
                }
                else if (rzecz.GetType() == typeof(Dictionary<string, object>))
                {
                    Dictionary<string, object> slownik = (Dictionary<string, object>)rzecz;
                    var opisy = OpisyZeSlownika(slownik);
                    lista.AddRange(opisy);
                }
            }
            return lista;
        }
        private List<string> OpisyZeSlownika(Dictionary<string, object> slownik)
        {
            List<string> lista = new List<string>();
            // Each value becomes lines starting with its key, and nested results get this key put
            // in front again, so {"address": {"city": "required"}} yields "address - city -
            // required". Values of unlisted types add nothing.
            foreach (var key in slownik.Keys)
            {
                var rzecz = slownik[key];
                if (rzecz.GetType() == typeof(string))
                {
                    lista.Add($"{key} - {rzecz}");
                }
                else if (rzecz.GetType() == typeof(object[]))
                {
                    object[] dictObjects = (object[])rzecz;
                    // Each line from the array gets this key in front, e.g. ["too long"] under
                    // "name" gives "name - too long".
                    var opisy = OpisyZObiektu(dictObjects).Select(x => key +" - "+ x).ToList();
                    lista.AddRange(opisy);
                }
                else if (rzecz.GetType() == typeof(Dictionary<string, object[]>))
                {
                    var zagniezdzonySlownik = (Dictionary<string, object[]>)rzecz;
                    var opisy = OpisyZeSlownika(zagniezdzonySlownik).Select(x => key + " - " + x).ToList();
                    lista.AddRange(opisy);
                }
                else if (rzecz.GetType() == typeof(Dictionary<string, object>))
                {
                    var zagniezdzonySlownik = (Dictionary<string, object>)rzecz;
                    var opisy = OpisyZeSlownika(zagniezdzonySlownik).Select(x => key + " - " + x).ToList();
                    lista.AddRange(opisy);
                }
            }
            return lista;
        }
        private List<string> OpisyZeSlownika(Dictionary<string, object[]> slownik)
        {
            List<string> lista = new List<string>();
            foreach (var k in slownik.Keys)
            {
                object[] element = slownik[k];
                // Only string elements and nested Dictionary<string, object[]> values are used;
                // lines from a nested dictionary are added without the outer key k.
                if (element.Any())
                    foreach (var rzecz in element)
                    {
                        if (rzecz.GetType() == typeof(string))
                        {
                            lista.Add($"{k} - {rzecz}");
                        }
                        else if (rzecz.GetType() == typeof(Dictionary<string, object[]>))
                        {
                            var zagniezdzonySlownik = (Dictionary<string, object[]>)rzecz;
                            var opisy = OpisyZeSlownika(zagniezdzonySlownik);
                            lista.AddRange(opisy);
                        }
                    }
            }
            return lista;
        }
        private List<string> OpisyZeSlownika(Dictionary<string, string[]> slownik)
        {
            List<string> lista = new List<string>();
            // Keys and arrays are read through the details field; GetLista calls this overload
            // only with details cast to this type, so it is the same dictionary as slownik. For
            // {"receiver": ["required", "invalid"]} this gives "receiver - required" and "receiver
            // - invalid".
            foreach (var k in details.Keys)
            {
                string[] element = details[k];
                if (element.Any())
                    foreach (var rzecz in element)
                    {
                        lista.Add($"{k} - {rzecz}");                        
                    }
            }
            return lista;
        }
    }
    #endregion Error
}
