/*
 * Builds a parcel description text from a document according to OpisNexoUstawienia. Get collects
 * the parts in a fixed order: constant text, internal number, external number, PolaWlasne values,
 * PolaWlasne2 values, then attribute text. It joins them with ";" through Laczenie.ZlaczStringi.
 * Each part is added only when its option is enabled. The static Get wraps a one-off instance.
 */
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class OpisNexoService
    {
        #region FIELDS
        private OpisNexoUstawienia _ustawienia;

        #endregion

        #region CTOR
        public OpisNexoService(OpisNexoUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Buduje opis
        /// </summary>
        /// <returns></returns>
        public string Get(IDaneDoOpisuNexo dokument)
        {
            var lista = new List<string>();

            // Whitespace-only constant text is skipped.
            if (!string.IsNullOrWhiteSpace(this._ustawienia.StalyTekst))
            {
                lista.Add(this._ustawienia.StalyTekst);
            }

            if (this._ustawienia.NumerDokumentu)
            {
                // Document numbers are added without a blank check, unlike the constant text.
                lista.Add(dokument.NumerWewnetrznyPelny);
            }

            if (this._ustawienia.NumerZewnetrzny)
            {
                lista.Add(dokument.NumerZewnetrzny);
            }

            // Needs the option, a non-empty field list and document fields; if any piece is
            // missing, this part is skipped without error.
            if (this._ustawienia.ZawartoscPolWlasnych
                && this._ustawienia.ZawartoscPolWlasnychPola != null && this._ustawienia.ZawartoscPolWlasnychPola.Any()
                && dokument.PolaWlasne != null)
            {
                List<string> StringPolWlasnych = dokument.PolaWlasne.GetWartosci(this._ustawienia.ZawartoscPolWlasnychPola, dokument.Symbol);
                lista.AddRange(StringPolWlasnych);
            }

            if (this._ustawienia.ZawartoscPolWlasnych2
                && this._ustawienia.ZawartoscPolWlasnych2Pola != null && this._ustawienia.ZawartoscPolWlasnych2Pola.Any()
                && dokument.PolaWlasne2 != null)
            {
                List<string> tekstNaPaczce = dokument.PolaWlasne2.GetWartosciPol(this._ustawienia.ZawartoscPolWlasnych2Pola, dokument.Symbol);
                if (tekstNaPaczce.Any())
                {
                    lista.AddRange(tekstNaPaczce);
                }
            }

            // The ?. with == true treats a null attribute list as disabled.
            if (this._ustawienia.Atrybuty?.Any() == true)
            {
                var st = new AtrybutySubiektNexoService().GetTekst(dokument, this._ustawienia.Atrybuty);
                if (!string.IsNullOrWhiteSpace(st))
                {
                    lista.Add(st);
                }
            }

            // Example: constant "Zam" with only NumerDokumentu on and number "ZK 15" passes the
            // parts "Zam" and "ZK 15" with separator ";" to ZlaczStringi.
            return Laczenie.ZlaczStringi(lista, ";");
        }

        /// <summary>
        /// Statyczne metoda tworzenia tekstu
        /// </summary>
        /// <returns></returns>
        public static string Get(IDaneDoOpisuNexo dokument, OpisNexoUstawienia ustawienia)
        {
            OpisNexoService serwis = new OpisNexoService(ustawienia);
            return serwis.Get(dokument);
        }
        #endregion
    }
}
