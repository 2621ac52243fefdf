using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Tworzy argumenty PropertyChanged z wyrażenia wskazującego właściwość, np. () => Nazwa.
    /// </summary>
    internal static class PropertyChangedEventArgsFactory
    {
        public static PropertyChangedEventArgs Create<T>(Expression<Func<T>> wlasciwosc)
        {
            return new PropertyChangedEventArgs(((MemberExpression) wlasciwosc.Body).Member.Name);
        }
    }
}
