/*
 * Builds a WyszukiwarkaKontrahentowWZrodlach and registers one IZrodloWyszukiwaniaKontrahenta in
 * it for each configuration that is read and found filled in, always in the order GT, SELLO, Nexo.
 * Every registered source shares one WindowService and the same IHistoriaSlownikKrajow. When no
 * configuration qualifies, the returned object has no sources added.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;


namespace DorvaTor.COMMON
{
    class WyszukiwarkaKontrahentowWZrodlachFactory
    {

        /// <summary>
        /// Derives the country dictionary from the history through
        /// IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania and passes it to the other
        /// overload.
        /// </summary>
        public static IWyszukiwarkaKontrahentowWZrodlach Get(DorvaTor.Model.HISTORIA.Historia historia)
        {
            return Get(IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia));
        }

        public static IWyszukiwarkaKontrahentowWZrodlach Get(ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow)
        {
            // Created once and passed to every source, so all the sources use the same service
            // instance.
            IWindowService windowService = new View.COMMON.OKNA.WindowService();
            WyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentowWZrodlach = new WyszukiwarkaKontrahentowWZrodlach();

            KonfiguracjaBazySubiektGT configGT = KonfiguracjaBazySubiektGT.Odczytaj();
            // The null check runs first, so WeryfikujWypelnienei is only called on a configuration
            // that was actually read.
            if (configGT != null && configGT.WeryfikujWypelnienei())
            {
                SubiektGTService serviceGT = new SubiektGTService(configGT);
                IZrodloWyszukiwaniaKontrahenta zrodloKontrahentaGT = new SUBIEKT_GT.MODEL.ZrodloWyszukiwaniaKontrahentaSubiektGt(windowService, serviceGT, slownikKrajow);
                wyszukiwarkaKontrahentowWZrodlach.DodajZrodlo(zrodloKontrahentaGT);
            }

            KonfiguracjaPolaczeniaDoSello configSELLO = KonfiguracjaPolaczeniaDoSello.Odczytaj();
            // Comparing to true makes a null configuration count as not set, so this source is
            // skipped instead of throwing.
            if (configSELLO?.CzyWprowadzoneUstawienia == true)
            {
                SelloService serviceSELLO = new SelloService(configSELLO);
                IZrodloWyszukiwaniaKontrahenta zrodloKontrahentaSELLO = new SELLO.MODEL.ZrodloWyszukiwaniaKontrahentaSello(windowService, serviceSELLO, slownikKrajow);
                wyszukiwarkaKontrahentowWZrodlach.DodajZrodlo(zrodloKontrahentaSELLO);
            }

            KonfiguracjaPolaczeniaDoSubiektNexo configNexo = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
            if (configNexo.CzyWprowadzoneUstawienia)
            {
                SUBIEKT_NEXO.SubiektNexoService subiektNexoService = new SUBIEKT_NEXO.SubiektNexoService(configNexo);
                IZrodloWyszukiwaniaKontrahenta nexoZrodlo = new SUBIEKT_NEXO.MODEL.ZrodloWyszukiwaniaKontrahentaSubiektNexo(windowService, subiektNexoService, slownikKrajow);
                wyszukiwarkaKontrahentowWZrodlach.DodajZrodlo(nexoZrodlo);
            }

            return wyszukiwarkaKontrahentowWZrodlach;
        }
    }
}
