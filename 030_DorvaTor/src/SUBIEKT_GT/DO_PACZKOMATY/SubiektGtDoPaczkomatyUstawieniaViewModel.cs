/*
 * Lets the window edit the saved parcel-locker settings and writes them to disk when it saves. The
 * constructor reads the settings once. Each command sends the current value of one property to a
 * setup helper in the base class and writes the helper's result back into that property. Edits
 * therefore stay in memory until PrzedZapisem calls Zapisz on the whole object.
 */
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    /// <summary>
    /// Settings of SubiektGtDoPaczkomatyUstawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoPaczkomatyUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawien;

        /// <summary>
        /// The Subiekt custom-field definitions and the window and message services are passed to
        /// the base class. The settings file itself is read here.
        /// </summary>
        public SubiektGtDoPaczkomatyUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IBazaUstawienPlikowych bazaUstawien, IWindowService windowService, IMessageBoxService messageService) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = SubiektGtDoPaczkomatyUstawienia.Odczytaj();
        }

        public SubiektGtDoPaczkomatyUstawienia Ustawienia { get; }

        /// <summary>
        /// Each read of this property builds a new RelayCommand, and its CanExecute returns true,
        /// so the button is never disabled. Only text custom fields are offered for the locker
        /// symbol.
        /// </summary>
        public ICommand UstawieniaPolaWlasneDoSymboluPaczkomatu => new RelayCommand(() => { Ustawienia.PolaWlasneDoSymboluPaczkomatu = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneDoSymboluPaczkomatu); }, () => true);

        public ICommand UstawieniaPolaWlasneWstawianeDoOpisu => new RelayCommand(() => { Ustawienia.PolaWlasneWstawianeDoOpisu = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneWstawianeDoOpisu); }, () => true);

        /// <summary>
        /// The two conditional flags use the same helper. Each one keeps its own condition in the
        /// settings.
        /// </summary>
        public ICommand UstawieniaWstawAdresGlownyGdy => new RelayCommand(() => { Ustawienia.WstawAdresGlownyGdy = KonfigurujWarunkowyBool(Ustawienia.WstawAdresGlownyGdy); }, () => true);

        public ICommand UstawieniaUstawWeekendGdy => new RelayCommand(() => { Ustawienia.UstawWeekendGdy = KonfigurujWarunkowyBool(Ustawienia.UstawWeekendGdy); }, () => true);

        /// <summary>
        /// Writes the settings and returns true on every call, so a save is never refused here; a
        /// failure in Zapisz appears as an exception.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
