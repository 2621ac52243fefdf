using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsUzytkownikSferyNexo
    {
        public static readonly PropertyChangedEventArgs Haslo = new PropertyChangedEventArgs("Haslo");
        public static readonly PropertyChangedEventArgs Login = new PropertyChangedEventArgs("Login");
    }
}
