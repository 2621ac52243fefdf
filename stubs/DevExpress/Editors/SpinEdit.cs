// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A numeric editor: Value is the number typed (decimal), Up/Down keys add or take Increment; IsFloatValue off rounds to whole numbers.</summary>
    public class SpinEdit : TextEdit
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit), new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty IsFloatValueProperty =
            DependencyProperty.Register(nameof(IsFloatValue), typeof(bool), typeof(SpinEdit), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool IsFloatValue
        {
            get { return (bool)GetValue(IsFloatValueProperty); }
            set { SetValue(IsFloatValueProperty, value); }
        }

        public static readonly DependencyProperty IncrementProperty =
            DependencyProperty.Register(nameof(Increment), typeof(decimal), typeof(SpinEdit), new FrameworkPropertyMetadata(1m, FrameworkPropertyMetadataOptions.None));

        public decimal Increment
        {
            get { return (decimal)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpinEdit edytor = (SpinEdit)d;
            if (!Equals(edytor.EditValue, e.NewValue))
                edytor.SetCurrentValue(EditValueProperty, e.NewValue);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            decimal liczba;
            if (e.Property == EditValueProperty && e.NewValue != null
                && decimal.TryParse(Convert.ToString(e.NewValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out liczba)
                && liczba != Value)
                SetCurrentValue(ValueProperty, liczba);
        }

        protected override object WartoscZTekstu(string tekst)
        {
            decimal liczba;
            if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out liczba))
                return EditValue;
            if (!IsFloatValue)
                liczba = Math.Round(liczba);
            return liczba;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (IsReadOnly || (e.Key != Key.Up && e.Key != Key.Down))
                return;
            // Up and Down step Value by Increment with no bounds, and the stub shows no spin
            // buttons. DevExpress SpinEdit has spin buttons and keeps the value within MinValue
            // and MaxValue.
            EditValue = Value + (e.Key == Key.Up ? Increment : -Increment);
            e.Handled = true;
        }
    }
}
