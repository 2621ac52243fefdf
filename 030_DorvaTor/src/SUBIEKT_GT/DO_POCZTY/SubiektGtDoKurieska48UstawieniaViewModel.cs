/*
 * Holds the SubiektGtDoKurieska48Ustawienia read at construction and lets its window change them.
 * Each of the five commands sends one property's current value to a setup helper in the base class
 * and stores the result back in that property. There are helpers for text attributes, conditional
 * flags and text custom fields. Nothing is written to disk until PrzedZapisem calls Zapisz.
 */
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Settings of SubiektGtDoKurieska48Ustawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoKurieska48UstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        public SubiektGtDoKurieska48UstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService) : base(subiekt, windowService, messageService)
        {
            Ustawienia = SubiektGtDoKurieska48Ustawienia.Odczytaj();
        }

        public SubiektGtDoKurieska48Ustawienia Ustawienia { get; }

        /// <summary>
        /// The description and the title keep separate attribute lists, but both use the same
        /// text-attribute helper.
        /// </summary>
        public ICommand UstawieniaAtrybutyDoOpisu => new RelayCommand(() => { Ustawienia.AtrybutyDoOpisu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoOpisu); }, () => true);

        public ICommand UstawieniaAtrybutyDoTytulu => new RelayCommand(() => { Ustawienia.AtrybutyDoTytulu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoTytulu); }, () => true);

        public ICommand UstawieniaWstawAdresGlownyGdy => new RelayCommand(() => { Ustawienia.WstawAdresGlownyGdy = KonfigurujWarunkowyBool(Ustawienia.WstawAdresGlownyGdy); }, () => true);

        /// <summary>
        /// A conditional flag like WstawAdresGlownyGdy. The custom fields it works with are set
        /// separately by UstawieniaPolaWlasneZPunktemOdbioru.
        /// </summary>
        public ICommand UstawieniaSzukajPunktuOdbioruWPoluWlasnymGdy => new RelayCommand(() => { Ustawienia.SzukajPunktuOdbioruWPoluWlasnymGdy = KonfigurujWarunkowyBool(Ustawienia.SzukajPunktuOdbioruWPoluWlasnymGdy); }, () => true);

        /// <summary>
        /// Only text custom fields are offered for the pickup point.
        /// </summary>
        public ICommand UstawieniaPolaWlasneZPunktemOdbioru => new RelayCommand(() => { Ustawienia.PolaWlasneZPunktemOdbioru = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneZPunktemOdbioru); }, () => true);

        /// <summary>
        /// Cannot return false: it writes the settings and reports success, and an error in Zapisz
        /// surfaces as an exception.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
