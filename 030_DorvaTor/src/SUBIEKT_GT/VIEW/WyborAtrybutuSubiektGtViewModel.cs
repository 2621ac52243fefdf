/*
 * Builds the attribute-selection view model from the base services, the settings to edit and the
 * attribute kind. The settings are assigned through the property, so change notifications fire
 * during construction. The list of comparison kinds is built from the enum.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class WyborAtrybutuSubiektGtViewModel : UstawieniaSubiektGtViewModelBase
    {
        /// <summary>
        /// Read by UstawAtrybuty; it has no effect on the conditional attributes.
        /// </summary>
        private readonly RodzajAtrybutu _rodzajAtrybutu;

        public WyborAtrybutuSubiektGtViewModel(IWindowService windowService, IMessageBoxService messageService, WyborAtrybutuSubiektGtUstawienia ustawienia, IDefinicjePolWlasnychSubiektGt polaWlasne, RodzajAtrybutu rodzajAtrybutu)
            : base(polaWlasne, windowService, messageService)
        {
            Ustawienia = ustawienia;
            _rodzajAtrybutu = rodzajAtrybutu;

            // Builds a collection from the enum values, so adding an enum member adds a choice
            // here.
            DostepneRodzajePorownania = EnumExtension.GetObservableCollection<RodzajPorownaniaAtrybutuSubiektGt>();
        }
    }
}
