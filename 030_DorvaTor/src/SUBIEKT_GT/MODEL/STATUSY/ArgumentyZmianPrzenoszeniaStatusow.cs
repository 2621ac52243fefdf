/*
 * Holds one PropertyChangedEventArgs per settings property, so code that raises PropertyChanged
 * can pass the same instance on every change instead of building new arguments each time. The
 * class is static and each field is readonly, so every instance is created once, when the class is
 * first used, and is then shared by all raisers.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.STATUSY
{
    /// <summary>
    /// Ready PropertyChanged arguments for UstawieniaPrzenoszeniaStatusowSubiektGt, one per property; the field name is the
    /// property name (as ArgumentyZmian in DorvaTor).
    /// </summary>
    internal static class ArgumentyZmianPrzenoszeniaStatusow
    {
        /// <summary>
        /// The string in each field has to equal the property name exactly, case included, because
        /// listeners such as data bindings match change notices by name. If a property is renamed
        /// and its string is not, views bound to it stop refreshing.
        /// </summary>
        public static readonly PropertyChangedEventArgs PrzenoszoneStatusy = new PropertyChangedEventArgs("PrzenoszoneStatusy");
        public static readonly PropertyChangedEventArgs WarunkiWyszukiwania = new PropertyChangedEventArgs("WarunkiWyszukiwania");
        public static readonly PropertyChangedEventArgs ZapisDoPodtytulu = new PropertyChangedEventArgs("ZapisDoPodtytulu");
        public static readonly PropertyChangedEventArgs ZapisDoPodtytuluDane = new PropertyChangedEventArgs("ZapisDoPodtytuluDane");
        public static readonly PropertyChangedEventArgs ZapisDoPodtytuluDodawanie = new PropertyChangedEventArgs("ZapisDoPodtytuluDodawanie");
        public static readonly PropertyChangedEventArgs ZapisDoPol = new PropertyChangedEventArgs("ZapisDoPol");
        public static readonly PropertyChangedEventArgs ZapisDoPolDane = new PropertyChangedEventArgs("ZapisDoPolDane");
        public static readonly PropertyChangedEventArgs ZapisDoPolDodawanie = new PropertyChangedEventArgs("ZapisDoPolDodawanie");
        public static readonly PropertyChangedEventArgs ZapisDoPolPola = new PropertyChangedEventArgs("ZapisDoPolPola");
    }
}
