using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class PropertyChangedExtension
    {
        /// <summary>
        /// Sets the field to the new value and raises the object's PropertyChanged with the name of
        /// the calling property; an equal value changes nothing and raises nothing.
        /// </summary>
        /// <returns>true when the value was changed</returns>
        public static bool ZmienWartoscJesliRozna<T>(this INotifyPropertyChanged obiekt, ref T pole, T wartosc,
                                                     [CallerMemberName] string nazwaWlasciwosci = null)
        {
            if (EqualityComparer<T>.Default.Equals(pole, wartosc))
            {
                return false;
            }
            pole = wartosc;

            // A field-like event keeps its handlers in a private field of the same name.
            FieldInfo poleZdarzenia = null;
            for (var typ = obiekt.GetType(); typ != null && poleZdarzenia == null; typ = typ.BaseType)
            {
                poleZdarzenia = typ.GetField(nameof(INotifyPropertyChanged.PropertyChanged),
                                             BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            (poleZdarzenia?.GetValue(obiekt) as PropertyChangedEventHandler)?.Invoke(obiekt, new PropertyChangedEventArgs(nazwaWlasciwosci));
            return true;
        }
    }
}
