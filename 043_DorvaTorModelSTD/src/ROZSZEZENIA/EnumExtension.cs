using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class EnumExtension
    {
        /// <summary>
        /// Pobiera opis wartości z enuma ktory ten ma ustawiony w programie
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetOpis(this Enum value)
        {
            // GetField returns null when the value is not a named member, such as an undefined
            // number or a combined flags value. GetCustomAttribute then throws
            // ArgumentNullException.
            var descriptionAttribute = Attribute
                .GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;

            // A member with no Description gives an empty string, unlike GetOpisAlboWartosc, which
            // falls back to the name.
            return descriptionAttribute?.Description ?? string.Empty;
        }

        /// <summary>
        /// Pobiera opis wartości z enuma, ktory ten ma ustawiony w programie, lub wartość jeśli ten nie ma opisu.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetOpisAlboWartosc(this Enum value)
        {
            var descriptionAttribute = Attribute
                .GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;

            // Falls back to the member name, so the result is never empty for a named member.
            return descriptionAttribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// Pobiera opis wartości z enuma ktory ten ma ustawiony w programie
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static WartoscEnumZOpisem GetWartoscZOpisem(this Enum value)
        {
            var descriptionAttribute = Attribute
                .GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;

            // Pairs the value with its description, or with its name when it has none.
            return new WartoscEnumZOpisem(value, descriptionAttribute?.Description ?? value.ToString());
        }

        /// <summary>
        /// Pobranie wartości enuma po ustawionym opisie
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public static T GetWartosc<T>(this string description)
        {
            Type type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("Not found: " + description, nameof(description));
        }

        /// <summary>
        /// Zwraca listę wartości typu enum jako listę stringów.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<string> GetListString<T>()
        {
            // Names come in the order of Enum.GetValues, which sorts by underlying value, not by
            // declaration order. Throws ArgumentException when T is not an enum.
            return Enum.GetValues(typeof(T)).Cast<T>().Select(x => x.ToString()).ToList();
        }

        /// <summary>
        /// Zwraca lisę wartości typu enum z pojedynczym enterem jako separatorem.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetListStringEnter<T>()
        {
            // One name per line, in the same order as GetListString.
            return Laczenie.ZlaczStringiEnter(GetListString<T>());
        }

        /// <summary>
        /// Members without a Description add an empty string, so there is one entry per value and
        /// the list lines up by index with GetList&lt;T&gt;.
        /// </summary>
        public static List<string> GetOpisy<T>()
        {
            List<T> lista = Enum.GetValues(typeof(T)).Cast<T>().ToList();
            List<string> opisy = new List<string>();
            foreach (T wartosc in lista)
            {
                if (wartosc is Enum)
                {
                    Enum enumWartosc = wartosc as Enum;
                    opisy.Add(enumWartosc.GetOpis());
                }
            }

            return opisy;
        }
        /// <summary>
        /// Zwraca listę wszystkich wartości z enuma.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<T> GetList<T>()
        {
            // Same order as Enum.GetValues, sorted by underlying value.
            return Enum.GetValues(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// Zwraca kolekcję wszystkich wartości z enuma.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static ObservableCollection<T> GetObservableCollection<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToList().ToObservableCollection();
        }

        /// <summary>
        /// Each entry carries the description, or the name when there is none.
        /// </summary>
        public static List<WartoscEnumZOpisem> GetWartosciZOpisem<T>()
        {
            List<T> lista = Enum.GetValues(typeof(T)).Cast<T>().ToList();

            List<WartoscEnumZOpisem> wartosciZOpisem = new List<WartoscEnumZOpisem>();
            foreach (T wartosc in lista)
            {
                if (wartosc is Enum)
                {
                    var wartoscZOpisem = GetWartoscZOpisem(wartosc as Enum);
                    wartosciZOpisem.Add(wartoscZOpisem);
                }
            }

            return wartosciZOpisem;
        }

        /// <summary>
        /// Each item holds the boxed enum value in Obiekt and the description or name as display
        /// text, in GetValues order.
        /// </summary>
        public static List<IObiektDoWyboru> GetJakoObiektDoWyboru<T>()
        {
            List<T> lista = Enum.GetValues(typeof(T)).Cast<T>().ToList();
            List<IObiektDoWyboru> iobiektyDoWyboru = new List<IObiektDoWyboru>();

            foreach (T wartosc in lista)
            {
                if (wartosc is Enum)
                {
                    var enumWartosc = wartosc as Enum;
                    var obiektDoWyboru = new ObiektDoWyboru
                                   {
                                       Obiekt = enumWartosc, NazwaWyswietlana = enumWartosc.GetOpisAlboWartosc()
                                   };
                    iobiektyDoWyboru.Add(obiektDoWyboru);
                }
            }


            return iobiektyDoWyboru;
        }
    }
}
