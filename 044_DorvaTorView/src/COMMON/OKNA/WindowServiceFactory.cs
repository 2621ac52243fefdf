/*
 * Static factory that returns a new WindowService on each call.
 */
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.COMMON.OKNA
{
    public class WindowServiceFactory
    {
        public static IWindowService DlaFormularzaListu()
        {
            return new WindowService();
        }
    }
}
