/*
 * Keeps one shared PropertyChangedEventArgs per warehouse-settings property, so setters can pass
 * the same instance every time. Each field's text comes from nameof on the field itself, so the
 * field name must equal the reported property name, and renaming a field also changes the name
 * listeners receive.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Gotowe argumenty PropertyChanged dla właściwości ustawień modułu magazynu.
    /// </summary>
    public static class UstawieniaKolumn
    {
        /// <summary>
        /// Whatever Guid binds to in this scope, nameof yields just "Guid", so the reported name is
        /// correct.
        /// </summary>
        public static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs(nameof(Guid));
        public static readonly PropertyChangedEventArgs KodAkcji = new PropertyChangedEventArgs(nameof(KodAkcji));
        public static readonly PropertyChangedEventArgs KolumnyZMiejscem = new PropertyChangedEventArgs(nameof(KolumnyZMiejscem));
        public static readonly PropertyChangedEventArgs NazwaSzablonu = new PropertyChangedEventArgs(nameof(NazwaSzablonu));
        public static readonly PropertyChangedEventArgs NazwaSzablonuWiersza = new PropertyChangedEventArgs(nameof(NazwaSzablonuWiersza));
        public static readonly PropertyChangedEventArgs NazwaTabeli = new PropertyChangedEventArgs(nameof(NazwaTabeli));
        public static readonly PropertyChangedEventArgs Stan = new PropertyChangedEventArgs(nameof(Stan));
        public static readonly PropertyChangedEventArgs SzerokoscLewegoPanelu = new PropertyChangedEventArgs(nameof(SzerokoscLewegoPanelu));
        public static readonly PropertyChangedEventArgs TypTabeli = new PropertyChangedEventArgs(nameof(TypTabeli));
        public static readonly PropertyChangedEventArgs Zapytanie = new PropertyChangedEventArgs(nameof(Zapytanie));
        public static readonly PropertyChangedEventArgs ZnakRozdzielenia = new PropertyChangedEventArgs(nameof(ZnakRozdzielenia));
    }
}
