/*
 * Base for Sello processing settings view models that open nested dialogs for insurance,
 * description, package count, weight and dimensions. Each Konfig method wraps the result of
 * KlonujSerializujac in a new child view model and shows it through IWindowService under a title.
 * It returns the child's Ustawienia when CzyZapisany is true and otherwise the argument itself, so
 * callers can assign the result back in both cases.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;

    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.UTILS;
    using View.COMMON.BASE;

    public abstract class  UstawieniaPrzetwarzaniaSelloViewModelBase : UstawieniaViewModelBase
    {
        /// <summary>
        /// Used by every Konfig method to show its child view model.
        /// </summary>
        protected readonly IWindowService WindowService;

        /// <summary>
        /// Only handed on to LiczbaPaczekSelloUstawieniaViewModel; no other method here uses it.
        /// </summary>
        protected readonly IMessageBoxService MessageService;

        public UstawieniaPrzetwarzaniaSelloViewModelBase(IWindowService windowService, IMessageBoxService messageServcie)
        {
            this.WindowService = windowService;
            this.MessageService = messageServcie;
        }

        public UbezpieczenieSelloUstawienia KonfiguracjaUbezpieczenia(UbezpieczenieSelloUstawienia ustawienia)
        {
            // The child receives what KlonujSerializujac returns, and its own constructor calls it
            // once more; the original ustawienia is returned when the dialog is not saved.
            var ss = new UbezpieczenieSelloUstawieniaViewModel(ustawienia.KlonujSerializujac());
            this.WindowService.ShowWindow(ss, "Ubezpieczenie");

            if (ss.CzyZapisany)
            {
                return ss.Ustawienia;
            }

            return ustawienia;
        }

        public OpisSelloUstawienia KonfiguracjaOpisu(OpisSelloUstawienia ustawienia)
        {
            var ss = new OpisSelloUstawieniaViewModel(ustawienia.KlonujSerializujac());
            this.WindowService.ShowWindow(ss, "Opis");

            if (ss.CzyZapisany)
            {
                return ss.Ustawienia;
            }

            return ustawienia;
        }

        public LiczbaPaczekSelloUstawienia KonfigurujLiczbePaczek(LiczbaPaczekSelloUstawienia ustawienia)
        {
            var ss = new LiczbaPaczekSelloUstawieniaViewModel(ustawienia.KlonujSerializujac(), this.MessageService);
            this.WindowService.ShowWindow(ss, "Liczba paczek");

            if (ss.CzyZapisany)
            {
                return ss.Ustawienia;
            }

            return ustawienia;
        }

        public WagaSelloUstawienia KonfigurujWage(WagaSelloUstawienia ustawienia)
        {
            var ss = new WagaSelloUstawieniaViewModel(ustawienia.KlonujSerializujac());
            this.WindowService.ShowWindow(ss, "Waga");

            if (ss.CzyZapisany)
            {
                return ss.Ustawienia;
            }

            return ustawienia;
        }

        public WymiarySelloUstawienia KonfigurujWymiary(WymiarySelloUstawienia ustawienia)
        {
            var ss = new WymiarySelloUstawieniaViewModel(ustawienia.KlonujSerializujac());
            this.WindowService.ShowWindow(ss, "Wymiary");

            if (ss.CzyZapisany)
            {
                return ss.Ustawienia;
            }

            return ustawienia;
        }

        /// <summary>
        /// Calling this base version throws NotImplementedException, so a derived class must
        /// override it before saving can succeed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            throw new NotImplementedException("Zaimplementuj swoje");
        }
    }
}
