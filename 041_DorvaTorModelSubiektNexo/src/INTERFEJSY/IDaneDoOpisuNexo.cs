/*
 * Document data used for building descriptions and reading attributes: the symbol, full internal
 * number, external number, and both sets of custom fields.
 */
namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    using ENUMS;
    using POLA;
    using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

    public interface IDaneDoOpisuNexo : IZrodloAtrybutu
    {
        SymbolDokumentu Symbol { get; set; }

        string NumerWewnetrznyPelny { get; set; }

        string NumerZewnetrzny { get; set; }

        PolaWlasneSubiektNexo PolaWlasne { get; set; }

        PolaWlasne2Nexo PolaWlasne2 { get; set; }
    }
}
