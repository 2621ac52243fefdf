/*
 * Ready-made PropertyChangedEventArgs for the automation module's notifying properties, kept as
 * static readonly fields that are created once. One instance can be shared by every notification
 * because the args carry only PropertyName, which cannot be changed after construction.
 */
using System.ComponentModel;

namespace DorvaTor.Automat
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class EventArgsCache
    {
        /// <summary>
        /// Each string must match its property name exactly, case included. With a typo the event
        /// still fires, but bindings to the real property are not refreshed and nothing reports the
        /// mismatch.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyPrzetwarzanie = new PropertyChangedEventArgs("CzyPrzetwarzanie");
        public static readonly PropertyChangedEventArgs CzyUruchomionyHarmonogram = new PropertyChangedEventArgs("CzyUruchomionyHarmonogram");
        public static readonly PropertyChangedEventArgs Definicja = new PropertyChangedEventArgs("Definicja");
        /// <summary>
        /// Entries named after actions (DodajNowaGrupe, EdytujGrupe, UsunGrupe, ZapiszZmiany and
        /// similar) are cached the same way as value properties. A new notifying property needs its
        /// own field here before it can be raised through this class.
        /// </summary>
        public static readonly PropertyChangedEventArgs DodajNowaGrupe = new PropertyChangedEventArgs("DodajNowaGrupe");
        public static readonly PropertyChangedEventArgs EdytujGrupe = new PropertyChangedEventArgs("EdytujGrupe");
        public static readonly PropertyChangedEventArgs EdytujHarmonogram = new PropertyChangedEventArgs("EdytujHarmonogram");
        public static readonly PropertyChangedEventArgs NastepneWykonanie = new PropertyChangedEventArgs("NastepneWykonanie");
        public static readonly PropertyChangedEventArgs OstatnieWykonanie = new PropertyChangedEventArgs("OstatnieWykonanie");
        public static readonly PropertyChangedEventArgs UruchomHarmonogram = new PropertyChangedEventArgs("UruchomHarmonogram");
        public static readonly PropertyChangedEventArgs UsunGrupe = new PropertyChangedEventArgs("UsunGrupe");
        public static readonly PropertyChangedEventArgs UsunZdarzeniaDlaGrupy = new PropertyChangedEventArgs("UsunZdarzeniaDlaGrupy");
        public static readonly PropertyChangedEventArgs WybranaGrupaZadan = new PropertyChangedEventArgs("WybranaGrupaZadan");
        public static readonly PropertyChangedEventArgs WybraneZdarzenie = new PropertyChangedEventArgs("WybraneZdarzenie");
        public static readonly PropertyChangedEventArgs WykonajZadaniaZGrupy = new PropertyChangedEventArgs("WykonajZadaniaZGrupy");
        public static readonly PropertyChangedEventArgs WyswietloneGrupy = new PropertyChangedEventArgs("WyswietloneGrupy");
        public static readonly PropertyChangedEventArgs WyswietloneZdarzenia = new PropertyChangedEventArgs("WyswietloneZdarzenia");
        public static readonly PropertyChangedEventArgs WyswietlZdarzeniaDoGrupy = new PropertyChangedEventArgs("WyswietlZdarzeniaDoGrupy");
        public static readonly PropertyChangedEventArgs Zadania = new PropertyChangedEventArgs("Zadania");
        public static readonly PropertyChangedEventArgs ZapiszZmiany = new PropertyChangedEventArgs("ZapiszZmiany");
        public static readonly PropertyChangedEventArgs ZatrzymajHarmonogram = new PropertyChangedEventArgs("ZatrzymajHarmonogram");
    }
}
