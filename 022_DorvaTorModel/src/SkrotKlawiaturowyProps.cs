using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class SkrotKlawiaturowyProps
    {
        public static readonly PropertyChangedEventArgs Klawisz = new PropertyChangedEventArgs("Klawisz");
        public static readonly PropertyChangedEventArgs Modyfikatory = new PropertyChangedEventArgs("Modyfikatory");
    }
}
