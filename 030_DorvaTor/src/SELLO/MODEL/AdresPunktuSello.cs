/*
 * Plain data holder for a pickup point: identifier, name, street, postal code, city, country code,
 * phone and email, all settable strings with no validation. It offers two text views: a five-line
 * printable address and a semicolon-joined key of id, name and street for comparing points.
 */
using System;
using System.Text;

namespace DorvaTor.SELLO.MODEL
{
    public class AdresPunktuSello
    {
        #region KONSTRUKTOR
        public AdresPunktuSello()
        {
        }
        #endregion

        #region PODSTAWOWE
        public string Id { get; set; }
        public string Nazwa { get; set; }

        public string Ulica { get; set; }
        public string KodPocztowy { get; set; }
        public string Miasto { get; set; }
        public string KodKraju { get; set; }

        public string Telefon { get; set; }
        public string Email { get; set; }
        #endregion

        #region DOPLNIEJ

        /// <summary>
        /// Always emits five lines, each ending in a newline; a null field prints as nothing, so
        /// Nazwa "Box" with a null Id gives the first line "Box ()".
        /// </summary>
        public string GetAdres()
        {
            var adres = new StringBuilder();

            adres.AppendLine($"{Nazwa} ({Id})");
            adres.AppendLine($"{Ulica ?? ""}");
            adres.AppendLine($"{KodKraju} {KodPocztowy} {Miasto}");
            adres.AppendLine($"{Telefon ?? ""}");
            adres.AppendLine($"{Email ?? ""}");

            return adres.ToString();
        }

        /// <summary>
        /// Zwraca identyfikator, nazwę i ulicę scalone w całość. Służy porównaniu wielu adresów.
        /// </summary>
        /// <returns></returns>
        public string GetDaneDoPorownania()
        {
            string pointId = Id?.Trim() ?? string.Empty;
            string nazwa = Nazwa?.Trim() ?? string.Empty;
            string ulica = Ulica?.Trim() ?? string.Empty;

            return $"{pointId};{nazwa};{ulica}".Trim();
        }
        #endregion
    }
}
