using System;
using System.Linq.Expressions;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Nazwa właściwości wskazanej wyrażeniem, np. () => Wlasciwosc.
    /// </summary>
    public static class ReflectionHelper
    {
        public static string GetPropertyName<T>(Expression<Func<T>> wlasciwosc)
        {
            return ((MemberExpression)wlasciwosc.Body).Member.Name;
        }
    }
}
