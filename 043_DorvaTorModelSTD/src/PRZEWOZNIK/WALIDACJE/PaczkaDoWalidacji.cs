using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Paczka sprowadzona do wagi i wymiarów, sprawdzana regułami walidacji przesyłki.
    /// </summary>
    public class PaczkaDoWalidacji
    {
        public decimal Waga { get; set; }
        public Wymiary Wymiary { get; set; }
    }
}
