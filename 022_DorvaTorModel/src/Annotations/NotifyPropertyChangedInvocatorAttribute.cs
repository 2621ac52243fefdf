using System;

namespace DorvaTor.Model.Annotations
{
    /// <summary>
    /// Marks the method that raises PropertyChanged, so code analysis knows which method notifies
    /// about a property change. It changes nothing at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
