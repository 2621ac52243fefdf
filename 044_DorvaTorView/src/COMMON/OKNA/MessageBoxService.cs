/*
 * Shows DevExpress message boxes with fixed titles and icons for information, questions, errors
 * and warnings, and lets the user pick one of several enum values. ShowWlasny builds a
 * WybierzWartoscEnumViewModel from the values and their descriptions and opens it through the
 * window service. It reads the choice back after the window closes.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.COMMON.OKNA
{
    public class MessageBoxService : IMessageBoxService
    {
        /// <summary>
        /// Set only by the constructor that takes it; it stays null after the parameterless
        /// constructor.
        /// </summary>
        private readonly IWindowService _windowService;

        public MessageBoxService()
        {

        }

        /// <summary>
        /// The given window service shows the choice window of ShowWlasny; without one a plain
        /// WindowService does.
        /// </summary>
        public MessageBoxService(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski, MessageBoxImage ikona)
        {
            return DXMessageBox.Show(tresc, tytul, przyciski, ikona);
        }
        public MessageBoxResult Show(string tresc, string tytul, MessageBoxButton przyciski,
            MessageBoxImage ikona, MessageBoxResult zaznaczony)
        {
            return DXMessageBox.Show(tresc, tytul, przyciski, ikona, zaznaczony);
        }

        public void ShowInformation(string tresc)
        {
            ShowInformation(tresc, "Informacja");
        }

        public void ShowInformation(string tresc, string tytul)
        {
            DXMessageBox.Show(tresc, tytul, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public MessageBoxResult ShowQuestion(string tresc)
        {
            // The shorter overloads fill in the title "Pytanie" and Yes/No buttons.
            return ShowQuestion(tresc, "Pytanie");
        }

        public MessageBoxResult ShowQuestion(string tresc, string tytul)
        {
            return ShowQuestion(tresc, tytul, MessageBoxButton.YesNo);
        }

        public MessageBoxResult ShowQuestion(string tresc, string tytul, MessageBoxButton button)
        {
            return DXMessageBox.Show(tresc, tytul, button, MessageBoxImage.Question);
        }

        public void ShowError(string tresc)
        {
            // The shorter overload uses the fixed title "Błąd"; errors always offer only an OK
            // button.
            ShowError(tresc, "Błąd");
        }

        public void ShowError(string tresc, string tytul)
        {
            DXMessageBox.Show(tresc, tytul, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowAsterrisk(string tresc)
        {
            // Warnings use the Exclamation icon and the fixed title "Uwaga", and offer only an OK
            // button.
            DXMessageBox.Show(tresc, "Uwaga", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Bez wyboru zwraca wartoscDomyslna.
        /// </summary>
        public Enum ShowWlasny(string wiadomosc, string tytul, string ukryteInformacje, List<Enum> wartosciDoWyboru, Enum wartoscDomyslna)
        {
            return ShowWlasny(wiadomosc, tytul, ukryteInformacje, wartosciDoWyboru, wartoscDomyslna, out Enum wybrane) ? wybrane : wartoscDomyslna;
        }

        public bool ShowWlasny(string wiadomosc, string tytul, string ukryteInformacje, List<Enum> wartosciDoWyboru, Enum wartoscDomyslna, out Enum wybrane)
        {
            // Each enum value is paired with its GetOpis text for display.
            var vm = new WybierzWartoscEnumViewModel(wiadomosc, tytul, wartosciDoWyboru.Select(x => new WartoscEnumZOpisem(x, x.GetOpis())).ToList());
            vm.DaneDodatkowe = ukryteInformacje;
            // The copy button appears only when there is non-blank hidden information to copy.
            vm.CzyPrzyciskKopiowania = !string.IsNullOrWhiteSpace(ukryteInformacje);
            // Equals compares the boxed enums by value, so the default gets preselected; a default
            // that is not in the list leaves no selection.
            vm.WybranaWartosc = vm.ListaWartosci.FirstOrDefault(x => Equals(x.EnumValue, wartoscDomyslna));
            (_windowService ?? new WindowService()).ShowWindow(vm, tytul);
            // wybrane is null whenever the view model reports no choice, and the return value says
            // whether a choice was made.
            wybrane = vm.CzyWybrana ? vm.WybranaWartosc.EnumValue : null;
            return vm.CzyWybrana;
        }
    }
}
