using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class WynikDodaniaPrzesylekDoTransakcji
    {
        public WynikDodaniaPrzesylekDoTransakcji()
        {
            // Lists start empty, never null, so the methods below call Any without checks;
            // assigning null through a setter makes them throw ArgumentNullException.
            Dodane = new List<string>();
            NieDodaneBledyNumer = new List<string>();
            NieDodaneNiepasujeDoOperatora = new List<string>();
        }

        /// <summary>
        /// Przesyłki dodane prawidłowo
        /// </summary>
        public List<string> Dodane { get; set; }

        /// <summary>
        /// Printy przesyłek, ktćóre nie zostały dodane bo mają niepasujący numer do transakcji
        /// </summary>
        public List<string> NieDodaneBledyNumer { get; set; }

        /// <summary>
        /// Numery przesyłek, któych nie zapisano, bo pasowane w odczycie do innego operatora og¨łoszeń
        /// </summary>
        public List<string> NieDodaneNiepasujeDoOperatora { get; set; }



        /// <summary>
        /// Lista numerów, które nie zostały dodane
        /// </summary>
        /// <returns></returns>
        public String GetListaNiedodanych()
        {
            // Returns an empty string when both failure lists are empty, and Dodane is never
            // listed. One wrong number X gives a header line followed by "- X".
            var sb = new StringBuilder();
            if (NieDodaneBledyNumer.Any())
            {
                sb.AppendLine("Nie dodane z powodu błędnego lub pustego identyfikatora operatora przesyłki:");
                foreach (var p in NieDodaneBledyNumer)
                {
                    sb.AppendLine("- " + p);
                }
            }

            if (NieDodaneNiepasujeDoOperatora.Any())
            {
                sb.AppendLine("Nie dodane z powodu błędnego, pustego lub niepasującego do wskazanego operatora identyfikatora przesyłki.");
                foreach (var p in NieDodaneNiepasujeDoOperatora)
                {
                    sb.AppendLine("- " + p);
                }
            }
            

            return sb.ToString();
        }


        public bool CzySaBledy()
        {
            // Successfully added parcels do not count; any entry in either failure list means
            // errors.
            if (NieDodaneBledyNumer.Any() || NieDodaneNiepasujeDoOperatora.Any())
            {
                return true;
            }
            return false;
        }
    }
}
