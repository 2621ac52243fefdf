using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_UPS
{
    /// <summary>
    /// Settings of SubiektGtDoUpsAccessPointUstawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoUpsAccessPointUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawien;

        public SubiektGtDoUpsAccessPointUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.ZPliku<SubiektGtDoUpsAccessPointUstawienia>(SubiektGtDoUpsAccessPointUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoUpsAccessPointUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
