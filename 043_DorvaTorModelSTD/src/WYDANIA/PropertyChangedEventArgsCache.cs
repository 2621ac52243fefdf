/*
 * Shared PropertyChanged argument objects for the issue classes, one per property name, created
 * once in static readonly fields so every change notification for that property can reuse the same
 * instance.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA
{
    /// <summary>
    /// Argumenty PropertyChanged klas wydań, tworzone raz.
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        /// <summary>
        /// Each string must match the property name exactly, or a listener matching on PropertyName
        /// would not see the change.
        /// </summary>
        internal static readonly PropertyChangedEventArgs IdGrupyUprawnien = new PropertyChangedEventArgs("IdGrupyUprawnien");
        internal static readonly PropertyChangedEventArgs Logowanie = new PropertyChangedEventArgs("Logowanie");
        internal static readonly PropertyChangedEventArgs Punktacja = new PropertyChangedEventArgs("Punktacja");
        internal static readonly PropertyChangedEventArgs SkanujKodEan = new PropertyChangedEventArgs("SkanujKodEan");
        internal static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
        internal static readonly PropertyChangedEventArgs WybierajRecznie = new PropertyChangedEventArgs("WybierajRecznie");
    }
}
