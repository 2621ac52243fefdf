/*
 * Supplies WPF value converters for the download views. Four of them pair a typed collection with
 * a plain List<object> so a multi-select control can show and hand back its selected items. The
 * rest turn enum values into fixed Polish display texts and back. The collection converters copy
 * elements one by one in Convert; in ConvertBack they rebuild the typed collection from a
 * List<object>, and most of them also pass an already typed collection through unchanged. The enum
 * converters differ on unknown input: three fall back to a default member or text, one throws in
 * Convert and returns Binding.DoNothing in ConvertBack, and one looks names up in the
 * MetodyEksportu singleton.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.POBRANIA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DorvaTor.View.COMMON.KONWERTERY
{
   
    /// <summary>
    /// Bridges a List&lt;TypLogu&gt; and a List&lt;object&gt;; Convert always builds a new list, so
    /// the control never holds the source list itself.
    /// </summary>
    public class ListaTypowLoguDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Direct cast: a value that is not a List<TypLogu> throws InvalidCastException here,
            // while null passes and leads to an empty result below.
            List<TypLogu> variable = (List<TypLogu>)value;

            List<Object> objects = new List<object>();
            if (variable != null && variable.Any())
            {
                foreach (TypLogu element in variable)
                {
                    Object obj = element;
                    objects.Add(obj);
                }
            }
            // Always a new list, empty for null or empty input, so the binding target never
            // receives null.
            return objects;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<TypLogu> lista = new List<TypLogu>();
            if (value != null)
            {
                // Exact runtime type test with GetType(): a subclass of List<object> or any other
                // collection type matches neither branch, and the method returns an empty list.
                if (value.GetType() == typeof(List<object>))
                {
                    List<object> variable = (List<object>)value;
                    if (variable != null && variable.Any())
                    {
                        foreach (object element in variable)
                        {
                            // Each element is cast back to TypLogu one by one, building a new
                            // typed list.
                            lista.Add((TypLogu)element);
                        }
                    }
                }
                // An already typed list is returned as the same instance rather than a copy, so
                // later changes to it reach the bound source directly.
                if (value.GetType() == typeof(List<TypLogu>))
                {
                    lista = (List<TypLogu>)value;
                }
            
            }

            // Null or an unmatched type yields an empty list, never null.
            return lista;
        }
    }

    /// <summary>
    /// Same role for List&lt;WartoscSlownika&gt;, but Convert tests only for null and ConvertBack
    /// accepts only a List&lt;object&gt;.
    /// </summary>
    public class ListaWartosciSlownikaDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<Object> lista = new List<object>();
            if (value != null)
            {
                 // Cast without a type test: a value that is not a List<WartoscSlownika> throws,
                 // while an empty list just gives an empty result because the loop does not run.
                 List<WartoscSlownika> variable = (List<WartoscSlownika>)value;

                
                    foreach (object element in variable)
                    {
                        lista.Add(element);
                    }
            }

            return lista;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike the other collection converters there is no pass-through branch, so a typed
            // List<WartoscSlownika> handed back throws at this cast instead of being returned as
            // is.
            List<Object> variable = (List<Object>)value;

            List<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika> lista = new List<DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika>();
            if (variable != null && variable.Any())
            {
                foreach (object element in variable)
                {
                    lista.Add((DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika)element);
                }
            }
            // Null or empty input gives an empty typed list.
            return lista;
        }
    }

    /// <summary>
    /// Same pattern as the log-type converter, but the source side is an
    /// ObservableCollection&lt;Kraj&gt;.
    /// </summary>
    public class ListaKrajowDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<Kraj> lista = (ObservableCollection<Kraj>)value;

            List<Object> objects = new List<object>();
            if (lista != null && lista.Any())
            {
                foreach (Kraj element in lista)
                {
                    Object obj = element;
                    objects.Add(obj);
                }
            }
            return objects;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Built as an ObservableCollection<Kraj> to match the type Convert reads, and left
            // empty when the input is null or of another type.
            ObservableCollection<Kraj> result = new ObservableCollection<Kraj>();
            if (value != null)
            {
                // Only an exact List<object> is rebuilt element by element; each element is cast
                // to Kraj.
                if (value.GetType() == typeof(List<object>))
                {
                    List<object> variable = (List<object>)value;
                    if (variable != null && variable.Any())
                    {
                        foreach (object element in variable)
                        {
                            result.Add((Kraj)element);
                        }
                    }
                }
                // An ObservableCollection<Kraj> coming back is returned as the same instance, not
                // copied.
                if (value.GetType() == typeof(ObservableCollection<Kraj>))
                {
                    result = (ObservableCollection<Kraj>)value;
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Counterpart of ListaWartosciSlownikaDoSelectedItemKnwerter for sources held in an
    /// ObservableCollection&lt;WartoscSlownika&gt;; this one also passes a typed collection
    /// straight through.
    /// </summary>
    public class ListaWartosciSlownikowychDoSelectedItemKnwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws on any other source type; null or empty leads to an empty List<object>.
            ObservableCollection<WartoscSlownika> lista = (ObservableCollection<WartoscSlownika>)value;

            List<Object> objects = new List<object>();
            if (lista != null && lista.Any())
            {
                foreach (WartoscSlownika element in lista)
                {
                    Object obj = element;
                    objects.Add(obj);
                }
            }
            return objects;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<WartoscSlownika> result = new ObservableCollection<WartoscSlownika>();
            if (value != null)
            {
                // Exact-type test as in the other converters: only a List<object> is copied, and
                // each element is cast to WartoscSlownika.
                if (value.GetType() == typeof(List<object>))
                {
                    List<object> variable = (List<object>)value;
                    if (variable != null && variable.Any())
                    {
                        foreach (object element in variable)
                        {
                            result.Add((WartoscSlownika)element);
                        }
                    }
                }
                // A typed collection replaces the empty result and is returned as the same
                // instance.
                if (value.GetType() == typeof(ObservableCollection<WartoscSlownika>))
                {
                    result = (ObservableCollection<WartoscSlownika>)value;
                }

            
            }

            return result;
        }
    }



    /// <summary>
    /// Shows an export method by its Nazwa taken from the MetodyEksportu singleton, and finds the
    /// method again by that name.
    /// </summary>
    [ValueConversion(typeof(MetodaEksportuEnum), typeof(string))]
    public class MetodaEksportuEnumDoStringKonwerter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rodzajSkorki = (MetodaEksportuEnum)value;
            // The null-conditional gives null when GetMetoda returns null, so the target shows no
            // text instead of throwing.
            return MetodyEksportu.Instance.GetMetoda(rodzajSkorki)?.Nazwa;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringValue = value as String;

            // Reverse lookup by display name: the first entry in Metody whose Nazwa equals the
            // text wins, and no match gives null.
            return MetodyEksportu.Instance.Metody.FirstOrDefault(x => x.Nazwa == stringValue)?.Metoda;
        }

    }



    [ValueConversion(typeof(RodzajSkorki), typeof(string))]
    public class RodzajeLicencjiDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Public constants also serve as the case labels in ConvertBack, so changing one text
        /// changes both directions of the mapping at once.
        /// </summary>
        public const string TERMINOWA = "Terminowa";
        public const string BEZTERMINOWA = "Bezterminowa";
        public const string BRAK = "BRAK";
        public const string TASK_CENTRE_TERMINOWA = "TaskCentre Terminowa";
        public const string PP_FREE = "DorvaTor FREE";
        public const string PP_START = "DorvaTor START";
        public const string PP_STANDARD = "DorvaTor STANDARD";
        public const string PP_PREMIUM = "DorvaTor PREMIUM";
        public const string PZ_FREE = "ProsteZlecenia FREE";
        public const string PZ_START = "ProsteZlecenia START";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stan = (RodzajeLicencji)value;

            // Each RodzajeLicencji member listed here maps to one constant; ConvertBack holds the
            // reverse cases, so a new member needs a case in both methods.
            switch (stan)
            {
                case RodzajeLicencji.Brak:
                    return BRAK;

                case RodzajeLicencji.Terminowa:
                    return TERMINOWA;

                case RodzajeLicencji.Bezterminowa:
                    return BEZTERMINOWA;

                case RodzajeLicencji.TerminowaTaskCentre:
                    return TASK_CENTRE_TERMINOWA;

                case RodzajeLicencji.DorvaTorFree:
                    return PP_FREE;
                case RodzajeLicencji.DorvaTorStart:
                    return PP_START;
                case RodzajeLicencji.DorvaTorStandard:
                    return PP_STANDARD;
                case RodzajeLicencji.DorvaTorPremium:
                    return PP_PREMIUM;
                case RodzajeLicencji.ProsteZleceniaFree:
                    return PZ_FREE;
                case RodzajeLicencji.ProsteZleceniaStart:
                    return PZ_START;

                // Any value without a case, such as an int cast to the enum, shows as BRAK.
                default:
                    return BRAK;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is read as BRAK and so maps to Brak; a non-string value throws
            // InvalidCastException at this cast.
            var stringValue = value != null ? (String)value : BRAK;

            // String switch matching is exact and case-sensitive: for example "terminowa" matches
            // no case and falls through to Brak.
            switch (stringValue)
            {
                case BRAK:
                    return RodzajeLicencji.Brak;
                case TERMINOWA:
                    return RodzajeLicencji.Terminowa;
                case BEZTERMINOWA:
                    return RodzajeLicencji.Bezterminowa;

                case TASK_CENTRE_TERMINOWA:
                    return RodzajeLicencji.TerminowaTaskCentre;

                case PP_FREE:
                    return RodzajeLicencji.DorvaTorFree;
                case PP_START:
                    return RodzajeLicencji.DorvaTorStart;
                case PP_STANDARD:
                    return RodzajeLicencji.DorvaTorStandard;
                case PP_PREMIUM:
                    return RodzajeLicencji.DorvaTorPremium;
                case PZ_FREE:
                    return RodzajeLicencji.ProsteZleceniaFree;
                case PZ_START:
                    return RodzajeLicencji.ProsteZleceniaStart;

            }
            // Unknown text maps to Brak, the same member that BRAK text gives, so the two cases
            // cannot be told apart afterwards.
            return RodzajeLicencji.Brak;
        }
    }

    [ValueConversion(typeof(RodzajUruchomieniaEksportu), typeof(string))]
    public class RodzajUruchomieniaEksportuDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Private display texts; ConvertBack compares against them with a chain of ifs, so each
        /// text must stay distinct or the earlier test wins.
        /// </summary>
        private const string WYBOR_Z_LISTY = "Wybór z listy rozwijanej";
        private const string STEROWANIE = "Ster. polami własnymi";
        private const string STEROWANIE_PODTYTULEM = "Ster. podtytułem";
        private const string STEROWANIE_UWAGAMI = "Ster. uwagami";
        private const string STEROWANIE_KREDYTEM = "Ster. pozycją kredytu";
        private const string WYBOR_RECZNY = "Wybór ręczny";
        private const string MAPOWANIE = "Mapowanie";
        private const string STEROWANIE_OPERATOREM_PRZESYLKI = "Ster. operatorem przesyłi";
        private const string STEROWANIE_SLOWNIKIEM = "Ster. PW słownikowym";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rodzaj = (RodzajUruchomieniaEksportu)value;
            // Any value not listed below leaves the switch and reaches the throw, unlike the other
            // enum converters here, which fall back to a default.
            switch (rodzaj)
            {
                case RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi:
                    return STEROWANIE;

                case RodzajUruchomieniaEksportu.SterowaniePodtytulem:
                    return STEROWANIE_PODTYTULEM;
                case RodzajUruchomieniaEksportu.SterowanieUwagami:
                    return STEROWANIE_UWAGAMI;

                case RodzajUruchomieniaEksportu.SterowaniePozycjaKredytu:
                    return STEROWANIE_KREDYTEM;

                case RodzajUruchomieniaEksportu.WyborPrzyEksporcie:
                    return WYBOR_RECZNY;

                case RodzajUruchomieniaEksportu.WyborZListy:
                    return WYBOR_Z_LISTY;

                case RodzajUruchomieniaEksportu.Mapowanie:
                    return MAPOWANIE;

                case RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki:
                    return STEROWANIE_OPERATOREM_PRZESYLKI;

                case RodzajUruchomieniaEksportu.SterowanieSlownikiem:
                    return STEROWANIE_SLOWNIKIEM;
            }
            // The message carries the unmatched value, for example a number when an undefined int
            // was cast to the enum.
            throw new InvalidOperationException(string.Format("Brak możliwości konwersji z: {0} do string", rodzaj));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // as String turns a non-string value into null, which equals none of the constants and
            // ends at Binding.DoNothing.
            var stringValue = value as String;

            if (stringValue == WYBOR_Z_LISTY)
                return RodzajUruchomieniaEksportu.WyborZListy;

            if (stringValue == WYBOR_RECZNY)
                return RodzajUruchomieniaEksportu.WyborPrzyEksporcie;

            if (stringValue == STEROWANIE)
                return RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi;
            if (stringValue == STEROWANIE_PODTYTULEM)
                return RodzajUruchomieniaEksportu.SterowaniePodtytulem;
            if (stringValue == STEROWANIE_UWAGAMI)
                return RodzajUruchomieniaEksportu.SterowanieUwagami;
            if (stringValue == STEROWANIE_KREDYTEM)
                return RodzajUruchomieniaEksportu.SterowaniePozycjaKredytu;
            if (stringValue == MAPOWANIE)
                return RodzajUruchomieniaEksportu.Mapowanie;
            if (stringValue == STEROWANIE_OPERATOREM_PRZESYLKI)
                return RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki;
            if (stringValue == STEROWANIE_SLOWNIKIEM)
                return RodzajUruchomieniaEksportu.SterowanieSlownikiem;


            // Binding.DoNothing leaves the source property unchanged instead of writing a default
            // member.
            return Binding.DoNothing;
        }

    }
    [ValueConversion(typeof(SposobZapisuEtykiety), typeof(string))]
    public class SposobZapisuEtykietyDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Static fields rather than constants, which is why ConvertBack compares with if
        /// statements instead of a switch.
        /// </summary>
        public static String BRAK = "Tylko wydruk";
        public static String TYLKO_KOPIA = "Tylko kopia";
        public static String WYDRUK_KOPIA = "Wydruk + kopia";

        /// <summary>
        /// Returns the three display texts in the order Brak, TylkoKopia, WydrukKopia, which is
        /// also the order of the cases in Convert; each call builds a new array.
        /// </summary>
        public static string[] GetLista()
        {
            return new String[] { BRAK, TYLKO_KOPIA, WYDRUK_KOPIA };
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var sposob = (SposobZapisuEtykiety)value;

            switch (sposob)
            {
                case SposobZapisuEtykiety.Brak:
                    return BRAK;

                case SposobZapisuEtykiety.TylkoKopia:
                    return TYLKO_KOPIA;

                case SposobZapisuEtykiety.WydrukKopia:
                    return WYDRUK_KOPIA;

                // Any other value, such as an int cast to the enum, shows as the BRAK text.
                default:
                    return BRAK;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes an empty string and so reaches the Brak fallback; a non-string value
            // throws at the cast.
            var stringValue = (String)value ?? "";

            if (stringValue == BRAK)
                return SposobZapisuEtykiety.Brak;
            if (stringValue == TYLKO_KOPIA)
                return SposobZapisuEtykiety.TylkoKopia;
            if (stringValue == WYDRUK_KOPIA)
                return SposobZapisuEtykiety.WydrukKopia;

            // Unmatched text maps to Brak, the same member that the BRAK text gives.
            return SposobZapisuEtykiety.Brak;
        }
    }
    [ValueConversion(typeof(StanPobranegoDokumentu), typeof(string))]
    public class StanDoStringKonwerter : IValueConverter
    {
        /// <summary>
        /// Private static texts compared with == in ConvertBack; string equality is by value, so
        /// any equal text matches.
        /// </summary>
        private static String BEZ_LP = "Bez LP";
        private static String Z_LP = "Z LP";
        private static String Z_DWP = "Z DWP";
        private static String ZE_STATUSEM = "Ze statusem";
        private static string DOWOLNY = "DOWOLNY";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stan = (StanPobranegoDokumentu)value;

            // Dowolny has no case of its own and lands in default along with any undefined value,
            // giving DOWOLNY.
            switch (stan)
            {
                case StanPobranegoDokumentu.BezLP:
                    return BEZ_LP;

                // Paired with the Z_DWP test in ConvertBack, which maps this text back to
                // PrzygotowanyDPP, so each listed member makes the round trip.
                case StanPobranegoDokumentu.PrzygotowanyDPP:
                    return Z_DWP;

                case StanPobranegoDokumentu.ZarejestrowanyLP:
                    return Z_LP;

                case StanPobranegoDokumentu.ZeStatusemLogistycznym:
                    return ZE_STATUSEM;

                default:
                    return DOWOLNY;
            }
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws InvalidCastException at this cast; null matches none of
            // the texts and gives Dowolny.
            var stringValue = (String)value;

            if (stringValue == BEZ_LP)
                return StanPobranegoDokumentu.BezLP;

            if (stringValue == Z_LP)
                return StanPobranegoDokumentu.ZarejestrowanyLP;

            if (stringValue == Z_DWP)
                return StanPobranegoDokumentu.PrzygotowanyDPP;

            if (stringValue == ZE_STATUSEM)
                return StanPobranegoDokumentu.ZeStatusemLogistycznym;

            // Anything unmatched, including DOWOLNY itself, maps to Dowolny.
            return StanPobranegoDokumentu.Dowolny;
        }

    }

}
