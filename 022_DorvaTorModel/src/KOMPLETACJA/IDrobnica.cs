/*
 * Declares a bool check of a product code against the drobnica category.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IDrobnica
    {
        bool SprawdzCzyKodDrobnicowy(string kodProduktu);
    }
}
