// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A check box: EditValue follows IsChecked; IsReadOnly keeps the state.</summary>
    public class CheckEdit : CheckBox
    {
        /// <summary>
        /// DevExpress CheckEdit descends from its BaseEdit editor base. This stub is a plain WPF
        /// CheckBox instead, so it takes the CheckBox look and members, and the handlers below copy
        /// EditValue to IsChecked and IsChecked back to EditValue.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(CheckEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(CheckEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public static readonly RoutedEvent EditValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(CheckEdit));

        public event EditValueChangedEventHandler EditValueChanged
        {
            add { AddHandler(EditValueChangedEvent, value); }
            remove { RemoveHandler(EditValueChangedEvent, value); }
        }

        private bool _synchronizacja;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CheckEdit edytor = (CheckEdit)d;
            if (!edytor._synchronizacja)
            {
                edytor._synchronizacja = true;
                try
                {
                    edytor.IsChecked = e.NewValue == null ? (bool?)null : System.Convert.ToBoolean(e.NewValue);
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

        protected override void OnToggle()
        {
            if (!IsReadOnly)
                base.OnToggle();
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            UstawWartosc(true);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            UstawWartosc(false);
        }

        protected override void OnIndeterminate(RoutedEventArgs e)
        {
            base.OnIndeterminate(e);
            UstawWartosc(null);
        }
    }
}
