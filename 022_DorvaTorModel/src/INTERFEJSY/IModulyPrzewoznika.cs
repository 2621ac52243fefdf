/*
 * Declares a read-write on/off flag for each carrier integration and a single Zapisz call, so a
 * settings screen can toggle any mix of carriers and then save them together.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IModulyPrzewoznika
    {
        bool WlaczonaApaczka { get; set; }
        bool WlaczonyCzechLogistic { get; set; }
        bool WlaczonyFedEx { get; set; }
        bool WlaczonyTba { get; set; }
        bool WlaczonyEurohermes { get; set; }
        bool WlaczonyDeltaKurier { get; set; }
        bool WlaczonyDPD { get; set; }
        bool WlaczonyDsv { get; set; }
        bool WlaczonaPocztaPolska { get; set; }
        bool WlaczonyPostInternational { get; set; }
        bool WlaczonyInPostKurier { get; set; }
        bool WlaczonyOlzaLogistic { get; set; }
        bool WlaczonyOmnisell { get; set; }
        bool WlaczonyInPostShipX { get; set; }
        bool WlaczonyPacketa { get; set; }
        bool WlaczonePaczkomaty { get; set; }
        bool WlaczonyPatronService { get; set; }
        bool WlaczonaPaczkaWRuch { get; set; }
        bool WlaczonySchenker { get; set; }
        bool WlaczonySuus { get; set; }
        bool WlaczonyRhenus { get; set; }
        bool WlaczonyRaben { get; set; }
        bool WlaczonyGeis { get; set; }
        bool WlaczonyGls { get; set; }
        /// <summary>
        /// GLS has three separate flags for its plain, Czech and German variants, so each can be
        /// enabled on its own.
        /// </summary>
        bool WlaczonyGlsCz { get; set; }
        bool WlaczonyGlsDe { get; set; }
        bool WlaczonyDhl24 { get; set; }
        bool WlaczonyDhlParcelShop { get; set; }
        bool WlaczonyPekaes { get; set; }
        bool WlaczonySwiatPrzesylek { get; set; }
        bool WlaczonySkyLogistic { get; set; }
        bool WlaczonyUps { get; set; }
        bool WlaczonyJasFbg { get; set; }
        bool WlaczonyWza { get; set; }
        bool WlaczonyPolkurier { get; set; }          
        /// <summary>
        /// Catch-all flag for a carrier not covered by the named flags above; the license enum also
        /// gives InnyPrzewoznik its own value.
        /// </summary>
        bool WlaczonyInnyPrzewoznik { get; set; }


        /// <summary>
        /// Takes no arguments and returns nothing, so callers set the flags first and receive no
        /// success value.
        /// </summary>
        void Zapisz();
    }
}
