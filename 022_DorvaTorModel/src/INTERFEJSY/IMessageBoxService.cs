using System.Collections.Generic;
using System.Windows;

namespace DorvaTor.Model.INTERFEJSY
{    
    /// <summary>
    /// Abstraction over WPF message boxes, so view models can show dialogs without depending on the
    /// window layer.
    /// </summary>
    public interface IMessageBoxService
    {
        /// <summary>
        /// Wyświetla okno dialogowe z wybraną zawartością
        /// </summary>
        /// <param name="tresc">Tekst widniejący w okienku</param>
        /// <param name="tytul">Nagłówek okna MessageBox</param>
        /// <param name="przyciski">Wyświetlane przyciski</param>
        /// <param name="ikona">Widoczna ikona sygnalizująca poziom zagrożenia</param>
        /// <returns>Wynik na temat tego, który przycisk jest zaznaczony</returns>
        MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski, MessageBoxImage ikona);

        /// <summary>
        /// Wyświetla okno dialogowe z wybraną zawartością
        /// </summary>
        /// <param name="tresc">Tekst widniejący w okienku</param>
        /// <param name="tytul">Nagłówek okna MessageBox</param>
        /// <param name="przyciski">Wyświetlane przyciski</param>
        /// <param name="ikona">Widoczna ikona sygnalizująca poziom zagrożenia</param>
        /// <param name="zaznaczony">Przycisk zaznaczony domyślnie</param>
        /// <returns>Wynik na temat tego, który przycisk jest zaznaczony</returns>
        MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski, MessageBoxImage ikona, MessageBoxResult zaznaczony);

        /// <summary>
        /// Wyświetla okno z informacjami o np. powodzeniu akcji
        /// </summary>
        /// <param name="tresc">Tekst widniejący w okienku</param>
        void ShowInformation(string tresc);

        /// <summary>
        /// Wyświetla okno z informacjami o np. powodzeniu akcji
        /// </summary>
        /// <param name="tresc">Tekst widniejący w okienku</param>
        /// <param name="tytul">Nagłówek okna MessageBox</param>
        void ShowInformation(string tresc, string tytul);

        /// <summary>
        /// Wyświelta okienko z pytaniem i przyciskami Tak i Nie
        /// </summary>
        /// <param name="tresc">Pytanie widniejące w okienku</param>
        /// <returns>Wynik przycisku jaki zostanie wybrany</returns>
        MessageBoxResult ShowQuestion(string tresc);

        /// <summary>
        /// Wyświelta okienko z pytaniem i przyciskami Tak i Nie
        /// </summary>
        /// <param name="tresc">Pytanie widniejące w okienku</param>
        /// <param name="tytul">Nagłówek okna MessageBox</param>
        MessageBoxResult ShowQuestion(string tresc, string tytul);

        /// <summary>
        /// Question overload that lets the caller choose the button set instead of fixed Yes and
        /// No.
        /// </summary>
        MessageBoxResult ShowQuestion(string tresc, string tytul, MessageBoxButton button);


        /// <summary>
        /// Wyświetla okienko z komunikatem o błędzie
        /// </summary>
        /// <param name="tresc">Informacja o błędzie</param>
        void ShowError(string tresc);

        /// <summary>
        /// Wyświetla okienko z komunikatem o błędzie
        /// </summary>
        /// <param name="tresc">Informacja o błędzie</param>
        /// <param name="tytul">Nagłówek okna MessageBox</param>
        void ShowError(string tresc, string tytul);

        /// <summary>
        /// Wyświetla okno MessageBox'a z obrazkiem wykrzyknika w otoczeniu.
        /// </summary>
        /// <param name="tresc">ITreść wyświetlana w okienku.</param>
        void ShowAsterrisk(string tresc);

        /// <summary>
        /// Shows a custom dialog that offers the values in wartosciDoWyboru as choices, with
        /// wartoscDomyslna as the default choice; ukryteInformacje carries extra text alongside the
        /// message.
        /// </summary>
        System.Enum ShowWlasny(string wiadomosc, string tytul, string ukryteInformacje, List<System.Enum> wartosciDoWyboru, System.Enum wartoscDomyslna);

        /// <summary>
        /// Variant that returns the chosen value through wybrane and uses the bool result to tell
        /// whether a choice was made.
        /// </summary>
        bool ShowWlasny(string wiadomosc, string tytul, string ukryteInformacje, List<System.Enum> wartosciDoWyboru, System.Enum wartoscDomyslna, out System.Enum wybrane);
    }
}
