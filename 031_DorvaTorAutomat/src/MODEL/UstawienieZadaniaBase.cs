/*
 * The abstract base for the settings of each task kind. It holds the task kind and a text
 * identifier, both marked ReadOnly for property editors. The XmlInclude list lets XmlSerializer
 * write and read a base-typed reference as the right subclass. A change can be reported by name,
 * by CallerMemberName through Rejestruj, or by a property expression through ZaznaczZmiane.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Automat.MODEL.OPERACJE;

namespace DorvaTor.Automat.MODEL
{
    /// <summary>
    /// A subclass missing from this list makes XmlSerializer throw InvalidOperationException when
    /// it is met through a UstawienieZadaniaBase reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AktualizacjaStatusowLogistycznychUstawienia))]
    [XmlInclude(typeof(PrzeniesienieStatusowDoSubiektaGtUstawienia))]
    [XmlInclude(typeof(AktualizacjaPunktowOrlenUstawienia))]
    [XmlInclude(typeof(AktualizacjaPlacowekPocztyUstawienia))]
    [XmlInclude(typeof(CzyszczenieBazyUstawienia))]
    [XmlInclude(typeof(PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia))]
    [XmlInclude(typeof(PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia))]
    [XmlInclude(typeof(ImportDokumentowDoMagazynuUstawienia))]
    [XmlInclude(typeof(PrzeniesienieStatusowDoWfMagUstawienia))]
    [XmlInclude(typeof(PrzeniesienieStatusowDoEtykietyUstawienia))]
    public abstract class UstawienieZadaniaBase : INotifyPropertyChanged
    {
        private RodzajZadania _rodzajZadania;
        private string _guid;

        [Description("Rodzaj zadania")]
        [DisplayName("Rodzaj zadania")]
        [ReadOnly(true)]
        public RodzajZadania RodzajZadania
        {
            get => _rodzajZadania;
            set
            {
                if (_rodzajZadania == value) return;
                _rodzajZadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajZadania)));
            }
        }

        [Description("Identyfikator ustawienia")]
        [ReadOnly(true)]
        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal)) return;
                _guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        /// <summary>
        /// Any subclass that does not override this throws wherever its text form is asked for, for
        /// example in string interpolation or data binding display.
        /// </summary>
        public override string ToString()
        {
            throw new InvalidOperationException("Brak opisu wymaganego ustawienia");
        }

        protected UstawienieZadaniaBase()
        {

        }



        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// This overload wraps the name in new event args each time it is called.
        /// </summary>
        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        /// <summary>
        /// Registers a change of the calling property (or the one named) with the listeners.
        /// </summary>
        protected internal void Rejestruj([CallerMemberName] string nazwaWlasciwosci = null)
        {
            // Inside a setter named Konto, calling Rejestruj() with no argument reports "Konto".
            // The protected internal access lets the extension method below call it.
            OnPropertyChanged(nazwaWlasciwosci);
        }
    }

    /// <summary>
    /// Extension methods that let code outside a settings subclass name a changed property by
    /// expression rather than by string.
    /// </summary>
    public static class UstawienieZadaniaRozszerzenia
    {
        /// <summary>
        /// Registers a change of the property the expression points at, e.g. x => x.GuidKonta.
        /// </summary>
        public static void ZaznaczZmiane<T>(this T ustawienie, Expression<Func<T, object>> wlasciwosc)
            where T : UstawienieZadaniaBase
        {
            // A value-type property such as an int is boxed to object, which wraps the member
            // access in a Convert node. Taking Operand unwraps it, so x => x.Interwal reaches the
            // same MemberExpression as a string property.
            var cialo = wlasciwosc.Body is UnaryExpression konwersja ? konwersja.Operand : wlasciwosc.Body;
            // Only the last member's name is used, so x => x.A.B reports "B". A body that is not a
            // member access, such as a method call, throws InvalidCastException here.
            ustawienie.Rejestruj(((MemberExpression) cialo).Member.Name);
        }
    }
}
