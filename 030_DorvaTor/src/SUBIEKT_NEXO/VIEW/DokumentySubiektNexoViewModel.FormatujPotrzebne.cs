using System;
using System.Linq.Expressions;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Raises PropertyChanged for each property named by the expressions (commands and flags
        /// whose state depends on the value just changed), in the order given.
        /// </summary>
        private void FormatujPotrzebne(params Expression<Func<DokumentySubiektNexoViewModel, object>>[] wlasciwosci)
        {
            foreach (var wlasciwosc in wlasciwosci)
            {
                // A value-type property (bool) comes wrapped in a conversion to object.
                var cialo = wlasciwosc.Body is UnaryExpression konwersja ? konwersja.Operand : wlasciwosc.Body;
                OnPropertyChanged(((MemberExpression)cialo).Member.Name);
            }
        }
    }
}
