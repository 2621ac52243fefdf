/*
 * Holds one delivery-method record (an integer Id and two strings) and tells bound listeners
 * through PropertyChanged whenever a setter actually changes a value. Each setter compares first
 * and returns early on an equal value, so reassigning the same Id or the same text raises nothing.
 */
namespace DorvaTor.SELLO.MODEL;
using System;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

[Serializable]
public class RekordSposobuDostawy : INotifyPropertyChanged
{
    private int idField;
    private string nazwaField;
    private string operatorField;
    /// <summary>
    /// The attribute applies to the event's hidden delegate field, so subscribers are left out when
    /// the record is serialized with the [Serializable] formatter.
    /// </summary>
    [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public int Id
    {
        get
        {
            return idField;
        }
        set
        {
            if ((this.idField == value))
            {
                return;
            }
            this.idField = value;
            this.RaisePropertyChanged(PropertyChangedArgsCache.Id);
        }
    }

        public string Nazwa
    {
        get
        {
            return this.nazwaField;
        }
        set
        {
            // Ordinal comparison treats null and null as equal but null and "" as different, so
            // changing null to "" still raises the event.
            if ((string.Equals(this.nazwaField, value, StringComparison.Ordinal) == true))
            {
                return;
            }
            this.nazwaField = value;
            this.RaisePropertyChanged(PropertyChangedArgsCache.Nazwa);
        }
    }

        public string Operator
    {
        get
        {
            return this.operatorField;
        }
        set
        {
            if ((string.Equals(this.operatorField, value, StringComparison.Ordinal) == true))
            {
                return;
            }
            this.operatorField = value;
            this.RaisePropertyChanged(PropertyChangedArgsCache.Operator);
        }
    }

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // Copying the delegate first keeps the null check and the call on the same instance even
        // if a handler is removed in between.
        var handler = this.PropertyChanged;
        if ((handler != null))
        {
            handler(this, eventArgs);
        }
    }
}
