/*
 * Backs the settings window for Allegro Poczta pick-up at a point. Unlike view models that call
 * the settings' own Odczytaj and Zapisz, this one loads and saves through an injected
 * IBazaUstawienPlikowych. The commands open the base class's dialogs for the attribute lists, the
 * two text custom field lists and the main-address condition, and write each dialog's result back
 * into the loaded instance.
 */
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// The store is kept after loading so that PrzedZapisem can write the settings through the
        /// same store.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawien;

        public SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            // The file is read once, by the name the settings type declares, and the window then
            // edits this instance in place.
            Ustawienia = _bazaUstawien.ZPliku<SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia>(SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
        }

        public SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia Ustawienia { get; }

        public ICommand UstawieniaAtrybutyDoOpisu => new RelayCommand(() => { Ustawienia.AtrybutyDoOpisu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoOpisu); }, () => true);

        public ICommand UstawieniaAtrybutyDoTytulu => new RelayCommand(() => { Ustawienia.AtrybutyDoTytulu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoTytulu); }, () => true);

        public ICommand UstawieniaPolaWlasneZPunktemOdbioru => new RelayCommand(() => { Ustawienia.PolaWlasneZPunktemOdbioru = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneZPunktemOdbioru); }, () => true);

        /// <summary>
        /// This is a separate list from PolaWlasneZPunktemOdbioru. Both lists are restricted to
        /// text custom fields.
        /// </summary>
        public ICommand UstawieniaSzukajIdPunktuOdbioruWPoluWlasnymPola => new RelayCommand(() => { Ustawienia.SzukajIdPunktuOdbioruWPoluWlasnymPola = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.SzukajIdPunktuOdbioruWPoluWlasnymPola); }, () => true);

        public ICommand UstawieniaSzukajIdPunktuWDokumencieAtrybuty => new RelayCommand(() => { Ustawienia.SzukajIdPunktuWDokumencieAtrybuty = KonfiguracjaAtrybutowTekst(Ustawienia.SzukajIdPunktuWDokumencieAtrybuty); }, () => true);

        /// <summary>
        /// The condition dialog receives the current value and returns the new one.
        /// </summary>
        public ICommand UstawieniaWstawAdresGlownyGdy => new RelayCommand(() => { Ustawienia.WstawAdresGlownyGdy = KonfigurujWarunkowyBool(Ustawienia.WstawAdresGlownyGdy); }, () => true);

        public override bool PrzedZapisem()
        {
            // Only the object is passed here, while loading named NAZWA_PLIKU explicitly. Both
            // calls must resolve to the same file for the settings to round-trip.
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
