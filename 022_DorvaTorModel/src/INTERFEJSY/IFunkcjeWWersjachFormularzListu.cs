using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.LICENCJA;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Per-licence switches for the waybill form. All three are read-write and independent of each
    /// other.
    /// </summary>
    public interface IFunkcjeWWersjachFormularzListu
    {
        /// <summary>
        /// Czy licencja umożliwia sterowanie i pobieranie danych dla opakowania za pomocą skanowania kodu
        /// </summary>
        bool OknoListuSkanowanieOpakowania { get; set; }
        /// <summary>
        /// Czy licencja umożliwia wybór opakowania 
        /// </summary>
        bool OknoListuWyborOpakowania { get; set; }
        /// <summary>
        /// Czy licencja umozliwia sterowanie okinem skrotów klawiaturowych
        /// </summary>
        bool OknoListuSkrotyKlawiaturowe { get; set; }
    }
}
