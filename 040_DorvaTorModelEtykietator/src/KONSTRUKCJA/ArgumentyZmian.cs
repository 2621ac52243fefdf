/*
 * Holds one ready PropertyChangedEventArgs for each property name that the label-printing model
 * reports as changed. Code that raises PropertyChanged can pass a field from here instead of
 * building new event args for every change. Each field's name repeats its string, so the field
 * shows which property it announces, and the string is what listeners compare against. The class
 * is internal and static, so it is reachable only inside this assembly and holds no per-object
 * state.
 */
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.KONSTRUKCJA
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmian
    {
        /// <summary>
        /// PropertyChangedEventArgs.PropertyName is read-only, so one shared instance can be given
        /// to every handler on any object without one notification changing what another receives.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdWzorcaEtykietyZastepczejWApi = new PropertyChangedEventArgs("IdWzorcaEtykietyZastepczejWApi");
        public static readonly PropertyChangedEventArgs KolumnaIdSprzedawcy = new PropertyChangedEventArgs("KolumnaIdSprzedawcy");
        public static readonly PropertyChangedEventArgs KolumnaIdTransakcji = new PropertyChangedEventArgs("KolumnaIdTransakcji");
        /// <summary>
        /// MaksymalneParametry and WyznaczajFormatZMaksymalnychParametrow are separate entries.
        /// Each is announced under its own name, and a listener that watches one does not see the
        /// other.
        /// </summary>
        public static readonly PropertyChangedEventArgs MaksymalneParametry = new PropertyChangedEventArgs("MaksymalneParametry");
        public static readonly PropertyChangedEventArgs MaksymalneWymiaryGabarytow = new PropertyChangedEventArgs("MaksymalneWymiaryGabarytow");
        public static readonly PropertyChangedEventArgs MenuEtykietaWlasnaDrukuj = new PropertyChangedEventArgs("MenuEtykietaWlasnaDrukuj");
        public static readonly PropertyChangedEventArgs MenuEtykietaWlasnaOtworz = new PropertyChangedEventArgs("MenuEtykietaWlasnaOtworz");
        public static readonly PropertyChangedEventArgs MenuKompletacja = new PropertyChangedEventArgs("MenuKompletacja");
        public static readonly PropertyChangedEventArgs MenuPrzygotujList = new PropertyChangedEventArgs("MenuPrzygotujList");
        public static readonly PropertyChangedEventArgs MenuPrzygotujListEdycja = new PropertyChangedEventArgs("MenuPrzygotujListEdycja");
        public static readonly PropertyChangedEventArgs MenuWstawNrDoAllegro = new PropertyChangedEventArgs("MenuWstawNrDoAllegro");
        public static readonly PropertyChangedEventArgs MenuZrzucDane = new PropertyChangedEventArgs("MenuZrzucDane");
        public static readonly PropertyChangedEventArgs PoleIdObiektu = new PropertyChangedEventArgs("PoleIdObiektu");
        public static readonly PropertyChangedEventArgs PoleKompletacjiNrRef = new PropertyChangedEventArgs("PoleKompletacjiNrRef");
        public static readonly PropertyChangedEventArgs PoleNumeruObiektu = new PropertyChangedEventArgs("PoleNumeruObiektu");
        public static readonly PropertyChangedEventArgs PoleNumeruReferencyjnego = new PropertyChangedEventArgs("PoleNumeruReferencyjnego");
        public static readonly PropertyChangedEventArgs PrzyciksPrzygotujOsobne = new PropertyChangedEventArgs("PrzyciksPrzygotujOsobne");
        public static readonly PropertyChangedEventArgs PrzyciskPrzygotujZbiorczy = new PropertyChangedEventArgs("PrzyciskPrzygotujZbiorczy");
        public static readonly PropertyChangedEventArgs RozpoznanieTypuPaczkiZRozmiaru = new PropertyChangedEventArgs("RozpoznanieTypuPaczkiZRozmiaru");
        /// <summary>
        /// Ustawienia is announced under its own name. A listener that reacts to it learns only
        /// that this property changed, not which of the other properties listed here changed with
        /// it.
        /// </summary>
        public static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        public static readonly PropertyChangedEventArgs WstawiajNumer = new PropertyChangedEventArgs("WstawiajNumer");
        public static readonly PropertyChangedEventArgs WyznaczajFormatZMaksymalnychParametrow = new PropertyChangedEventArgs("WyznaczajFormatZMaksymalnychParametrow");
        public static readonly PropertyChangedEventArgs ZapisEtykietyWBazie = new PropertyChangedEventArgs("ZapisEtykietyWBazie");
        public static readonly PropertyChangedEventArgs ZapisKomunikatuWBazie = new PropertyChangedEventArgs("ZapisKomunikatuWBazie");
        /// <summary>
        /// To notify a new property, add a field whose string is exactly the property's name. A
        /// string that differs from the name would reach listeners that never match it.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZapisLayoutuTabeli = new PropertyChangedEventArgs("ZapisLayoutuTabeli");
    }
}
