/*
 * Backs the courier service settings window. It loads SubiektGtDoUslugaKurierskaUstawienia once,
 * when it is built, and lets the bound fields edit that instance directly. Its commands open the
 * base class's configuration dialogs for the attribute lists, the text custom fields and the
 * condition, and assign each dialog's result back into the settings. Nothing reaches disk until
 * PrzedZapisem calls Zapisz.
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
    /// Settings of SubiektGtDoUslugaKurierskaUstawienia for its window: the settings' fields and their setting windows (attributes, custom fields, conditions); saved on Zapisz.
    /// </summary>
    public class SubiektGtDoUslugaKurierskaViewModel : UstawieniaSubiektGtViewModelBase
    {
        public SubiektGtDoUslugaKurierskaViewModel(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService) : base(subiekt, windowService, messageService)
        {
            // There is a single read per view model, so any changes in the window stay in memory
            // until they are saved.
            Ustawienia = SubiektGtDoUslugaKurierskaUstawienia.Odczytaj();
        }

        public SubiektGtDoUslugaKurierskaUstawienia Ustawienia { get; }

        /// <summary>
        /// Each read of the property creates a new RelayCommand whose can-execute check always
        /// returns true. The dialog receives the current list, and the list it returns replaces the
        /// old one in the settings.
        /// </summary>
        public ICommand UstawieniaAtrybutyDoOpisu => new RelayCommand(() => { Ustawienia.AtrybutyDoOpisu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoOpisu); }, () => true);

        public ICommand UstawieniaAtrybutyDoZawartosci => new RelayCommand(() => { Ustawienia.AtrybutyDoZawartosci = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoZawartosci); }, () => true);

        public ICommand UstawieniaAtrybutyDoTytulu => new RelayCommand(() => { Ustawienia.AtrybutyDoTytulu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoTytulu); }, () => true);

        /// <summary>
        /// The dialog offers only custom fields of the text type.
        /// </summary>
        public ICommand UstawieniaPolaWlasneZPunktemOdbioru => new RelayCommand(() => { Ustawienia.PolaWlasneZPunktemOdbioru = KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT.Tekstowe, Ustawienia.PolaWlasneZPunktemOdbioru); }, () => true);

        public ICommand UstawieniaSzukajIdPunktuOdbioruWDokumencieGdy => new RelayCommand(() => { Ustawienia.SzukajIdPunktuOdbioruWDokumencieGdy = KonfigurujWarunkowyBool(Ustawienia.SzukajIdPunktuOdbioruWDokumencieGdy); }, () => true);

        public ICommand UstawieniaSzukajIdPunktuOdbioruWDokumencieAtrybuty => new RelayCommand(() => { Ustawienia.SzukajIdPunktuOdbioruWDokumencieAtrybuty = KonfiguracjaAtrybutowTekst(Ustawienia.SzukajIdPunktuOdbioruWDokumencieAtrybuty); }, () => true);

        public override bool PrzedZapisem()
        {
            // Returns true after writing, and any exception thrown by Zapisz propagates out of
            // this method.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
