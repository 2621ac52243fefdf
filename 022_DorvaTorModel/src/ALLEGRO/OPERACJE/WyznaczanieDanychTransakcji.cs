/*
 * Derives display parameters for an Allegro REST transaction. These are a cash-on-delivery flag
 * with its amount, and a StanTransakcji state computed from the transaction and its optional
 * shipment history record. ZgrupowaneZamowienia joins the offer ids or names of an order's lines
 * into one display string.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    public static class WyznaczanieDanychTransakcji
    {
        public static WyznaczoneParametryTransakcji Wyznacz(TransakcjaDoWyswietleniaRest transakcja, RekordHistoriiSkrocony nadanie)
        {
            var ret = new WyznaczoneParametryTransakcji();

            // Only ZaPobraniem sets CzyPobraniowy and uses LacznaCena as KwotaPobrania. Other
            // payment types leave both at their defaults.
            if (transakcja.TypMetodyPlatnosci == TypPlatnosciAllegro.ZaPobraniem)
            {
                ret.CzyPobraniowy = true; 
                ret.KwotaPobrania = transakcja.LacznaCena;
            }

            //wyliczanie statusu transakcji

            ret.Stan = UstawStan(transakcja, nadanie);

            return ret;
        }

        /// <summary>
        /// Check order matters. A missing order status or a pending update gives Nierozpoznany even
        /// for a cancelled transaction. Cancellation on either status comes next. Without a
        /// shipment or its status, the state is derived from payment. Otherwise the status symbol
        /// is compared with enum names: PP_IMP counts as no shipment, PP_PLP gives Spakowano,
        /// PP_PMA gives ZProtokolem, and any other symbol gives Nierozpoznany.
        /// </summary>
        private static StanTransakcji UstawStan(TransakcjaDoWyswietleniaRest transakcja, RekordHistoriiSkrocony nadanie)
        {
            if (transakcja.StatusZamowienia == StatusZamowieniaEnum.Brak)
                return StanTransakcji.Nierozpoznany;

            if (transakcja.CzyDoAktualizacji)
                return StanTransakcji.Nierozpoznany;

            if (transakcja.Status == StatusFormularzaEnum.Anulowane)
            {
                return StanTransakcji.Anulowana;
            }

            if (transakcja.StatusZamowienia == StatusZamowieniaEnum.Anulowane)
            {
                return StanTransakcji.Anulowana;
            }

            if (nadanie == null || nadanie.Status == null)
            {
                return DlaTransakcjiBezNadania(transakcja);
            }
         
            if (nadanie?.Status != null)
            {
                if (nadanie.Status.SymbolStatusu == StatusAplikacji.PP_IMP.ToString())
                {
                    return DlaTransakcjiBezNadania(transakcja);
                }
                if (nadanie.Status.SymbolStatusu == StatusAplikacji.PP_PLP.ToString())
                {
                    return StanTransakcji.Spakowano;
                }
                if (nadanie.Status.SymbolStatusu == StatusAplikacji.PP_PMA.ToString())
                {
                    return StanTransakcji.ZProtokolem;
                }
            }

            return StanTransakcji.Nierozpoznany;
        }

        /// <summary>
        /// Any status other than GotoweDoRealizacji yields NieZakonczona. Cash on delivery is ready
        /// to ship at once. Online payment needs exact equality: a price of 100.00 with 99.99 paid,
        /// or an overpayment, both give OczekujacaNaPlatnosc. Bank transfer always waits, and
        /// unlisted payment types are Nierozpoznany.
        /// </summary>
        private static StanTransakcji DlaTransakcjiBezNadania(TransakcjaDoWyswietleniaRest transakcja)
        {
            if (transakcja.Status == StatusFormularzaEnum.Anulowane)
            {
                return StanTransakcji.Anulowana;
            }

            if (transakcja.Status != StatusFormularzaEnum.GotoweDoRealizacji)
            {
                return StanTransakcji.NieZakonczona;
            }

            if (transakcja.TypMetodyPlatnosci == TypPlatnosciAllegro.ZaPobraniem)
            {
                return StanTransakcji.DoWysylki;
            }

            if (transakcja.TypMetodyPlatnosci == TypPlatnosciAllegro.Online)
            {
                if (transakcja.LacznaCena == transakcja.KwotaWplacona)
                    return StanTransakcji.DoWysylki;
                return StanTransakcji.OczekujacaNaPlatnosc;
            }

            if (transakcja.TypMetodyPlatnosci == TypPlatnosciAllegro.PrzelewBankowey)
            {
                return StanTransakcji.OczekujacaNaPlatnosc;
            }

            return StanTransakcji.Nierozpoznany;
        }
    }


    internal class ZgrupowaneZamowienia
    {
        /// <summary>
        /// Null or empty input gives an empty string, and a single line returns its IdOferty
        /// directly. For several lines, duplicate ids are removed in first-occurrence order before
        /// being passed to Laczenie.ZlaczStringi with ", ". Example: A, B, A passes A and B.
        /// </summary>
        internal static string GetNumery(List<LiniaFormularzaAllegro> pozycje)
        {
            if (pozycje == null || !pozycje.Any())
            {
                return string.Empty;
            }

            if (pozycje.Count == 1)
            {
                return pozycje[0].IdOferty;
            }

            return Laczenie.ZlaczStringi(pozycje.Select(x => x.IdOferty).Distinct().ToList(), ", ");
        }

        /// <summary>
        /// Same rules as GetNumery, applied to offer names with "; " as the separator.
        /// </summary>
        internal static string GetNazwy(List<LiniaFormularzaAllegro> pozycje)
        {
            if (pozycje == null || !pozycje.Any())
            {
                return string.Empty;
            }

            if (pozycje.Count == 1)
            {
                return pozycje[0].NazwaOferty;
            }

            return Laczenie.ZlaczStringi(pozycje.Select(x => x.NazwaOferty).Distinct().ToList(), "; ");
        }
    }
}
