/*
 * Holds static, read-only PropertyChangedEventArgs instances that setters pass instead of
 * allocating new ones. One instance can be shared by every sender because the args carry only a
 * property name, and that name cannot be changed after construction.
 */
using System.ComponentModel;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class CechyPowiadomieniaProperties
    {
        /// <summary>
        /// These names are string literals, not nameof, so renaming a property leaves them
        /// unchanged. Each literal must match its property's name exactly, or listeners are told
        /// about a property that does not exist.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyTylkoDlaPobraniowych = new PropertyChangedEventArgs("CzyTylkoDlaPobraniowych");
        internal static readonly PropertyChangedEventArgs CzyTylkoZAdresemPunktuOdbioru = new PropertyChangedEventArgs("CzyTylkoZAdresemPunktuOdbioru");
        internal static readonly PropertyChangedEventArgs GuidPowiadomienia = new PropertyChangedEventArgs("GuidPowiadomienia");
        internal static readonly PropertyChangedEventArgs Mapowanie = new PropertyChangedEventArgs("Mapowanie");
        internal static readonly PropertyChangedEventArgs NazwaKonfiguracji = new PropertyChangedEventArgs("NazwaKonfiguracji");
        internal static readonly PropertyChangedEventArgs Tekst = new PropertyChangedEventArgs("Tekst");
        internal static readonly PropertyChangedEventArgs TylkoDlaMetod = new PropertyChangedEventArgs("TylkoDlaMetod");
    }
}
