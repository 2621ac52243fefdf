using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PrzesylkaZeZbioruEventPropertyChangedArgs
    {
        public static readonly PropertyChangedEventArgs ZHistorii = new PropertyChangedEventArgs("ZHistorii");
        public static readonly PropertyChangedEventArgs ZeZbioru = new PropertyChangedEventArgs("ZeZbioru");
    }
}
