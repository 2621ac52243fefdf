/*
 * Makes DevExpress editors readable by screen readers by copying the automation label, name and
 * help text set on each TextEdit, DateEdit, SpinEdit and ComboBoxEdit onto its inner EditCore
 * element. UruchomWsparcieDlaCzytnikowEkranu registers one Loaded class handler per editor type.
 * It must therefore run before those editors load, and only once, since every call adds another
 * handler. Each handler binds the outer editor's values rather than copying them, so later changes
 * still reach the inner element. Help text is merged from HelpText and ToolTip by
 * HelpTextConverter.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;

namespace DorvaTor.View.COMMON
{
   /// <summary>
   /// Holds no state; each handler receives the editor as sender, so one static method serves every
   /// instance of its type.
   /// </summary>
   public static class CzytnikiEkranu
    {
        /// <summary>
        /// Zarejestrowanie obsługi dla czytników ekranu
        /// </summary>
        public static void UruchomWsparcieDlaCzytnikowEkranu()
        {
            //Obsługa dla wszystkich DX textboxów
            EventManager.RegisterClassHandler(typeof(TextEdit), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnTextEditLoaded));
            //Obsługa dla wszystkich DX datepickerów
            EventManager.RegisterClassHandler(typeof(DateEdit), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnDateEditLoaded));
            //Obsługa dla wszystkich DX spinedytów
            EventManager.RegisterClassHandler(typeof(SpinEdit), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnSpinEditLoaded));
            //Obsługa dla wszystkich DX combobox
            EventManager.RegisterClassHandler(typeof(ComboBoxEdit), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnComboBoxEditLoaded));
        }
        /// <summary>
        /// Dododanie obsługi dla wszystkich DX text boxów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTextEditLoaded(object sender, RoutedEventArgs e)
        {
            // Class handlers also run for subclasses of the registered type; the as-cast and null
            // check make anything else return untouched. Loaded can fire again when the editor
            // re-enters the visual tree, and each time the bindings below are set anew, replacing
            // the previous ones on EditCore.
            TextEdit input = sender as TextEdit;
            // EditCore is the inner element that receives the values; if it is still null at load,
            // this editor gets no mirrored properties unless Loaded fires again later.
            if (input == null || input.EditCore == null)
                return;

            //Powiązanie etykiety z textboxem
            var binding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.LabeledByProperty)
            };
            // Source is the outer editor and the path is the attached property itself, so whatever
            // AutomationProperties.LabeledBy holds on the DX control, including later changes, is
            // reported by the inner element too.
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.LabeledByProperty, binding);

            //Powiązanie nazwy textboxa
            var nameBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.NameProperty)
            };
            // Same pattern for AutomationProperties.Name, so the inner element announces the name
            // set on the outer editor.
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.NameProperty, nameBinding);

            //Powiązanie komunikatu z tooltipem
            var helpTextMultiBinding = new MultiBinding();

            // First source: the HelpText already set on the outer editor.
            var helpTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.HelpTextProperty)
            };
            // The string path resolves to FrameworkElement.ToolTip on the outer editor.
            var tooltipTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath("ToolTip")
            };

            // The order of adding fixes the converter's values array: HelpText arrives at index 0
            // and ToolTip at index 1, so swapping these lines would swap what the converter sees.
            helpTextMultiBinding.Bindings.Add(helpTextBinding);
            helpTextMultiBinding.Bindings.Add(tooltipTextBinding);
            // A MultiBinding has no default way to turn several values into one, so the converter
            // decides the final help text; a change to either source re-runs it.
            helpTextMultiBinding.Converter = new KONWERTERY.HelpTextConverter();

            // Replaces the inner element's own HelpText with the merged result.
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.HelpTextProperty, helpTextMultiBinding);
        }
        /// <summary>
        /// Dododanie obsługi dla wszystkich DX Datepickerów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnDateEditLoaded(object sender, RoutedEventArgs e)
        {
            // Same four steps as the TextEdit handler, for DateEdit editors: type check, label,
            // name, and help text merged from HelpText and ToolTip.
            DateEdit input = sender as DateEdit;
            if (input == null || input.EditCore == null)
                return;

            //Powiązanie etykiety z datepickerem
            var binding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.LabeledByProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.LabeledByProperty, binding);

            //Powiązanie nazwy datepickera
            var nameBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.NameProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.NameProperty, nameBinding);

            //Powiązanie komunikatu z tooltipem
            var helpTextMultiBinding = new MultiBinding();

            var helpTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.HelpTextProperty)
            };
            var tooltipTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath("ToolTip")
            };

            helpTextMultiBinding.Bindings.Add(helpTextBinding);
            helpTextMultiBinding.Bindings.Add(tooltipTextBinding);
            helpTextMultiBinding.Converter = new KONWERTERY.HelpTextConverter();

            BindingOperations.SetBinding(input.EditCore, AutomationProperties.HelpTextProperty, helpTextMultiBinding);
        }
        /// <summary>
        /// Dododanie obsługi dla wszystkich DX spinedit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnSpinEditLoaded(object sender, RoutedEventArgs e)
        {
            // Repeats the TextEdit handler's bindings for SpinEdit; a change to the binding scheme
            // has to be made in all four handlers alike.
            SpinEdit input = sender as SpinEdit;
            if (input == null || input.EditCore == null)
                return;

            //Powiązanie etykiety ze spineditem
            var binding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.LabeledByProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.LabeledByProperty, binding);

            //Powiązanie nazwy spinedita
            var nameBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.NameProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.NameProperty, nameBinding);

            //Powiązanie komunikatu z tooltipem
            var helpTextMultiBinding = new MultiBinding();

            var helpTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.HelpTextProperty)
            };
            var tooltipTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath("ToolTip")
            };

            helpTextMultiBinding.Bindings.Add(helpTextBinding);
            helpTextMultiBinding.Bindings.Add(tooltipTextBinding);
            helpTextMultiBinding.Converter = new KONWERTERY.HelpTextConverter();

            BindingOperations.SetBinding(input.EditCore, AutomationProperties.HelpTextProperty, helpTextMultiBinding);
        }
        /// <summary>
        /// Dododanie obsługi dla wszystkich DX combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnComboBoxEditLoaded(object sender, RoutedEventArgs e)
        {
            // ComboBoxEdit version of the same mirroring of label, name and merged help text onto
            // EditCore.
            ComboBoxEdit input = sender as ComboBoxEdit;
            if (input == null || input.EditCore == null)
                return;

            //Powiązanie etykiety z comboboxem
            var binding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.LabeledByProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.LabeledByProperty, binding);

            //Powiązanie nazwy comboboxa
            var nameBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.NameProperty)
            };
            BindingOperations.SetBinding(input.EditCore, AutomationProperties.NameProperty, nameBinding);

            //Powiązanie komunikatu z tooltipem
            var helpTextMultiBinding = new MultiBinding();

            var helpTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath(AutomationProperties.HelpTextProperty)
            };
            var tooltipTextBinding = new Binding
            {
                Source = input,
                Path = new PropertyPath("ToolTip")
            };

            helpTextMultiBinding.Bindings.Add(helpTextBinding);
            helpTextMultiBinding.Bindings.Add(tooltipTextBinding);
            helpTextMultiBinding.Converter = new KONWERTERY.HelpTextConverter();

            BindingOperations.SetBinding(input.EditCore, AutomationProperties.HelpTextProperty, helpTextMultiBinding);
        }
    }

}
