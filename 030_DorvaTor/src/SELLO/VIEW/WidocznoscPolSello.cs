namespace DorvaTor.SELLO.VIEW
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Which fields of the Sello parcel list are shown, kept in their own file.
    /// </summary>
    [Serializable]
    public class WidocznoscPolSello : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {

        public static string NAZWA_PLIKU = "widocznoscpolsello.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
