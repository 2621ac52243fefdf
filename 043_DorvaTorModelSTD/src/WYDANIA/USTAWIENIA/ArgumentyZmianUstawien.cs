/*
 * Shared PropertyChanged argument objects for the issue settings, one per setting, created once
 * and reused for every change notification of that setting.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Argumenty PropertyChanged ustawień wydań, tworzone raz.
    /// </summary>
    internal static class ArgumentyZmianUstawien
    {
        /// <summary>
        /// The text has to match the setting's property name character for character.
        /// </summary>
        internal static readonly PropertyChangedEventArgs BlokujWydanieValrelioBrakTowaruWLokalizacjach = new PropertyChangedEventArgs("BlokujWydanieValrelioBrakTowaruWLokalizacjach");
        internal static readonly PropertyChangedEventArgs PomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu = new PropertyChangedEventArgs("PomijajDokumentyZBrakamiNaPozycjachPrzyPodejmowaniu");
    }
}
