/*
 * Holds a single description-template string and notifies listeners through PropertyChanged only
 * when an assignment actually changes it.
 */
namespace DorvaTor.SELLO.MODEL;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

[Serializable]
public class UstawieniaGenerowaniaOpisuZawartosciSello : INotifyPropertyChanged
{
    private string szablonOpisu;

    public string SzablonOpisu
    {
        get
        {
            return this.szablonOpisu;
        }
        set
        {
            // The ordinal comparison means that changes to letter case or whitespace in the
            // template count as changes and raise the event.
            if ((string.Equals(this.szablonOpisu, value, StringComparison.Ordinal) == true))
            {
                return;
            }
            this.szablonOpisu = value;
            this.RaisePropertyChanged(PropertyChangedArgsCache.SzablonOpisu);
        }
    }

    [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        var handler = this.PropertyChanged;
        if ((handler != null))
        {
            handler(this, eventArgs);
        }
    }
}
