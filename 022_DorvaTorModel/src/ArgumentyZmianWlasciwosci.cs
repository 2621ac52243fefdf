/*
 * Holds one ready-made change notice for each of seventeen property names, passed to
 * PropertyChanged instead of building new args. The runtime builds all seventeen once, when the
 * class is first used. The same objects then serve every raise from every instance, so a handler
 * learns which object changed from the sender argument, not from the args.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmianWlasciwosci
    {
        /// <summary>
        /// Each literal must match the property's name exactly, case included. After a rename, the
        /// notice still fires but carries the old name, and listeners watching the new name are not
        /// told.
        /// </summary>
        public static readonly PropertyChangedEventArgs AdresNadawcy = new PropertyChangedEventArgs("AdresNadawcy");
        public static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs ConnectionString = new PropertyChangedEventArgs("ConnectionString");
        public static readonly PropertyChangedEventArgs EmailNadawcy = new PropertyChangedEventArgs("EmailNadawcy");
        public static readonly PropertyChangedEventArgs EmailOdbiorcy = new PropertyChangedEventArgs("EmailOdbiorcy");
        /// <summary>
        /// ArgumentyZmianyWlasciwosci has its own Haslo field with the same PropertyName, so either
        /// object announces the same name.
        /// </summary>
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        public static readonly PropertyChangedEventArgs IdRodzaju = new PropertyChangedEventArgs("IdRodzaju");
        public static readonly PropertyChangedEventArgs LokalizacjaArchiwum = new PropertyChangedEventArgs("LokalizacjaArchiwum");
        public static readonly PropertyChangedEventArgs MaksymalnyRozmiarPliku = new PropertyChangedEventArgs("MaksymalnyRozmiarPliku");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaNadawcy = new PropertyChangedEventArgs("NazwaNadawcy");
        public static readonly PropertyChangedEventArgs NazwaOdbiorcy = new PropertyChangedEventArgs("NazwaOdbiorcy");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs SposobPrzechowania = new PropertyChangedEventArgs("SposobPrzechowania");
        public static readonly PropertyChangedEventArgs TylkoWzorce = new PropertyChangedEventArgs("TylkoWzorce");
        public static readonly PropertyChangedEventArgs Uzytkownik = new PropertyChangedEventArgs("Uzytkownik");
    }
}
