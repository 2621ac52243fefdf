using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DorvaTor.View.ROZSZERZENIA_MVVM
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged dla właściwości wskazanej wyrażeniem, np. () => Wlasciwosc.
    /// </summary>
    public static class Tools
    {
        public static PropertyChangedEventArgs GetPropertyName<T>(Expression<Func<T>> wlasciwosc)
        {
            return new PropertyChangedEventArgs(((MemberExpression)wlasciwosc.Body).Member.Name);
        }
    }
}
