using DorvaTor.ModelSTD.USTAWIENIA;
using System.Xml.Serialization;
namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs zapewniający zapis obiektu w bazie danych.
    /// </summary>
    public interface IUstawienieWBazie
    {
        /// <summary>
        /// Dane wysyłane do bazy.
        /// </summary>
        [XmlIgnore]
        Ustawienie DaneUstawienia { get; }

        /// <summary>
        /// Zapisuje obiekt do bazy danych.
        /// </summary>
        Ustawienie Konwertuj();

        /// <summary>
        /// Zapisuje obiekt do bazy danych.
        /// </summary>
        /// <param name="ust">Ustawienie do zapisania.</param>
        /// <returns>Obiekt typu object, pozwalający na wyciągnięcie konkretnych danych z obiektu.</returns>
        object Konwertuj(Ustawienie ust);
    }
}
