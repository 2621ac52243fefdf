/*
 * Converts a labelling result into the record written back to the label source, passing every text
 * field through the source's Escape. Status and export method are each stored three ways: as a
 * numeric value, an enum name and a readable name. Lists are flattened into single strings.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class ParametryWyjscioweEtykietatoraDoZapisuFactory
    {
        /// <summary>
        /// parametry.Glowny must be set and Dodatkowe must be non-null, since both are read without
        /// checks. Each extra identifier is copied into a new object with an escaped number.
        /// </summary>
        public static ParametryWyjscioweEtykietatoraDoZapisu Utworz(ParametryWyjscioweEtykietatora parametry, IZrodloEtykietatora zrodlo)
        {
            var result = new ParametryWyjscioweEtykietatoraDoZapisu();
            result.Glowny = new IdentyfikatoryRekordu();
            result.Glowny.Id = parametry.Glowny.Id;
            result.Glowny.Numer = zrodlo.Escape(parametry.Glowny.Numer);

            foreach (var poz in parametry.Dodatkowe)
            {
                var para = new IdentyfikatoryRekordu();
                para.Id = poz.Id;
                para.Numer = zrodlo.Escape(poz.Numer);
                result.Dodatkowe.Add(para);
            }

            result.Status = (int) parametry.Status;

            // An undetermined status keeps its numeric value but gets empty code and name strings.
            if (parametry.Status != ENUMS.StatusWykonaniaZadania.Nieustalony)
            {
                result.StatusKod = parametry.Status.ToString();
                result.StatusNazwa = parametry.Status.GetOpisAlboWartosc();
            }
            else
            {
                result.StatusKod = "";
                result.StatusNazwa = "";
            }

            result.Metoda = (int) parametry.Metoda;
            result.MetodaKod = parametry.Metoda.ToString();
            // An export method unknown to MetodyEksportu yields an empty name instead of null.
            result.MetodaNazwa = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(parametry.Metoda)?.NazwaPelna ?? string.Empty;
            // The message is shortened to 1000 characters before escaping, not after.
            var komunikat = StringUtilsStd.PrzytnijZInformacja(parametry.KomunikatBledu, 1000);
            result.KomunikatBledu = zrodlo.Escape(komunikat);
            result.NumerListu = zrodlo.Escape(parametry.NumerListu);


            result.NumeryPaczek = GetNumeryPaczek(parametry.NumeryPaczek, zrodlo);
            result.IdListuHistoria = parametry.IdListuHistoria;
           
            result.ZapisanePlikiEtykiet = GetSciezki(parametry.ZapisanePlikiEtykiet, zrodlo);

            return result;
        }

        /// <summary>
        /// A null or empty list gives an empty string. Otherwise the result is the escaped paths
        /// joined by new lines, one path per line.
        /// </summary>
        private static string GetSciezki(List<string> sciezkiEtykiet, IZrodloEtykietatora zrodlo)
        {
            if (sciezkiEtykiet == null || !sciezkiEtykiet.Any())
            {
                return string.Empty;
            }

            var escapowaneSciezki = new List<string>();

            foreach (var item in sciezkiEtykiet)
            {
                var escape = zrodlo.Escape(item);
                escapowaneSciezki.Add(escape);
            }

            return escapowaneSciezki.ZlaczStringi(System.Environment.NewLine);
        }

        /// <summary>
        /// A null or empty list gives an empty string. Otherwise the escaped numbers are joined by
        /// a comma and space; for example ["A1","B2"] becomes "A1, B2" when Escape leaves them
        /// unchanged.
        /// </summary>
        private static string GetNumeryPaczek(List<string> numeryPaczek, IZrodloEtykietatora zrodlo)
        {
            if (numeryPaczek == null || !numeryPaczek.Any())
            {
                return string.Empty;
            }

            var lista = numeryPaczek.Select(x => zrodlo.Escape(x)).ToList();

            return lista.ZlaczStringi(", ");
        }

        public ParametryWyjscioweEtykietatoraDoZapisuFactory()
        {
        }

        
    }
}
