// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A date editor: EditValue and DateTime follow SelectedDate.</summary>
    public class DateEdit : DatePicker
    {
        /// <summary>
        /// DevExpress DateEdit descends from its BaseEdit editor base. This stub is a plain WPF
        /// DatePicker instead, so it takes the DatePicker look and members, and the handlers below
        /// copy EditValue to SelectedDate and SelectedDate back to EditValue.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(DateEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public static readonly RoutedEvent EditValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(DateEdit));

        public event EditValueChangedEventHandler EditValueChanged
        {
            add { AddHandler(EditValueChangedEvent, value); }
            remove { RemoveHandler(EditValueChangedEvent, value); }
        }

        private bool _synchronizacja;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateEdit edytor = (DateEdit)d;
            if (!edytor._synchronizacja)
            {
                edytor._synchronizacja = true;
                try
                {
                    edytor.SelectedDate = e.NewValue == null ? (System.DateTime?)null : System.Convert.ToDateTime(e.NewValue);
                }
                finally
                {
                    edytor._synchronizacja = false;
                }
            }
            edytor.RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue));
        }

        /// <summary>Sets EditValue from what the control shows.</summary>
        private void UstawWartosc(object wartosc)
        {
            if (_synchronizacja)
                return;
            _synchronizacja = true;
            try
            {
                SetCurrentValue(EditValueProperty, wartosc);
            }
            finally
            {
                _synchronizacja = false;
            }
        }

        public DateTime DateTime
        {
            get { return SelectedDate ?? DateTime.MinValue; }
            set { SelectedDate = value; }
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            UstawWartosc(SelectedDate);
        }

        /// <summary>The element inside the editor that takes the focus and the typing.</summary>
        public FrameworkElement EditCore
        {
            get { return GetTemplateChild("PART_TextBox") as FrameworkElement ?? this; }
        }
    }
}
