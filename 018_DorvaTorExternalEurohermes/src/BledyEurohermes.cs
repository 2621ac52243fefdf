/*
 * Flattens an error payload of nested dictionaries and arrays into a flat list of text lines, one
 * for each string leaf, usually with the keys on its path in front, joined by " - ". GetOpisy is
 * the only public entry: it picks a helper by the payload's exact runtime type, and the helpers
 * call each other recursively whenever they meet nested dictionaries or object arrays. Values of
 * any other type are skipped, so a payload type that is not recognised gives an empty list rather
 * than an error.
 */
using System.Linq;
using System.Collections.Generic;

namespace DorvaTor.External.Eurohermes
{
    public static class BledyEurohermes
    {
        public static List<string> GetOpisy(dynamic error)
        {
            List<string> opisy = new List<string>();
            // The branches compare exact types, so a subclass or another collection such as
            // List<string> matches none of them and the result stays empty.
            var errortype = error.GetType();

            if (errortype == typeof(Dictionary<string, string[]>))
            {
                var sublist = OpisyZeSlownika((Dictionary<string, string[]>)error);
                opisy.AddRange(sublist);
            }
            else if (errortype == typeof(object[]))
            {
                var sublist = OpisyZObiektu(error);
                opisy.AddRange(sublist);
            }
            else if (errortype == typeof(Dictionary<string, object[]>))
            {
                var sublist = OpisyZeSlownika((Dictionary<string, object[]>)error);
                opisy.AddRange(sublist);
            }
            else if (errortype == typeof(Dictionary<string, object>))
            {
                var myError = (Dictionary<string, object>)error;
                var sublist = OpisyZeSlownika(myError);
                opisy.AddRange(sublist);
            }

            return opisy;
        }

        /// <summary>
        /// Strings are added as they are, with no key in front, and nested Dictionary&lt;string,
        /// object&gt; elements are walked recursively. Any other element is dropped, and a null
        /// element throws on GetType.
        /// </summary>
        private static List<string> OpisyZObiektu(object[] obiekty)
        {
            List<string> opisy = new List<string>();

            foreach (var obiekt in obiekty)
            {
                var typ = obiekt.GetType();

                if (typ == typeof(string))
                {
                    opisy.Add(obiekt.ToString());
                }
                else if (typ == typeof(Dictionary<string, object>))
                {
                    var sublist = OpisyZeSlownika((Dictionary<string, object>)obiekt);
                    opisy.AddRange(sublist);
                }
            }

            return opisy;
        }

        private static List<string> OpisyZeSlownika(Dictionary<string, object[]> slownik)
        {
            List<string> opisy = new List<string>();

            foreach (var key in slownik.Keys)
            {
                var wartosc = slownik[key];
                // Any throws when the array is null. An empty array adds nothing.
                var isAny = wartosc.Any();

                if (isAny)
                {
                    foreach (var item in wartosc)
                    {
                        if (item.GetType() == typeof(string))
                        {
                            opisy.Add(string.Format("{0} - {1}", key, item));
                        }
                        else if (item.GetType() == typeof(Dictionary<string, object[]>))
                        {
                            // Lines from the nested dictionary are added without this key in
                            // front, unlike in the Dictionary<string, object> overload, which
                            // prefixes them.
                            var sublist = OpisyZeSlownika((Dictionary<string, object[]>)item);
                            opisy.AddRange(sublist);
                        }
                    }
                }
            }

            return opisy;
        }

        private static List<string> OpisyZeSlownika(Dictionary<string, object> slownik)
        {
            var opisy = new List<string>();

            foreach (var key in slownik.Keys)
            {
                var wartosc = slownik[key];
                // A null value throws here.
                var typ = wartosc.GetType();

                if (typ == typeof(string))
                {
                    opisy.Add(string.Format("{0} - {1}", key, wartosc));
                }
                else if (typ == typeof(object[]))
                {
                    // Each nested line gets this key in front, so {"pola": ["zły"]} gives "pola -
                    // zły".
                    var sublist = OpisyZObiektu((object[])wartosc).Select(x => key + " - " + x).ToList();
                    opisy.AddRange(sublist);
                }
                else if (typ == typeof(Dictionary<string, object[]>))
                {
                    var sublist = OpisyZeSlownika((Dictionary<string, object[]>)wartosc).Select(x => key + " - " + x).ToList();
                    opisy.AddRange(sublist);
                }
                else if (typ == typeof(Dictionary<string, object>))
                {
                    // Keys build up through recursion, so {"adres": {"kod": "brak"}} gives "adres
                    // - kod - brak".
                    var sublist = OpisyZeSlownika((Dictionary<string, object>)wartosc).Select(x => key + " - " + x).ToList();
                    opisy.AddRange(sublist);
                }
            }

            return opisy;
        }

        private static List<string> OpisyZeSlownika(Dictionary<string, string[]> slownik)
        {
            List<string> opisy = new List<string>();

            foreach (var key in slownik.Keys)
            {
                var wartosc = slownik[key];
                var isAny = wartosc.Any();

                if (isAny)
                {
                    foreach (var item in wartosc)
                    {
                        // Example: {"nip": ["puste", "za krótkie"]} gives "nip - puste" and then
                        // "nip - za krótkie".
                        opisy.Add(key + " - " + item);
                    }
                }
            }

            return opisy;
        }
    }
}
