// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A drop-down list: EditValue follows SelectedItem (or SelectedValue when ValueMember is set); DisplayMember names the shown field.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public object EditValue
        {
            get { return (object)GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.None, OnDisplayMemberChanged));

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public static readonly DependencyProperty ValueMemberProperty =
            DependencyProperty.Register(nameof(ValueMember), typeof(string), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.None, OnValueMemberChanged));

        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }

        public static readonly DependencyProperty IsTextEditableProperty =
            DependencyProperty.Register(nameof(IsTextEditable), typeof(bool), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnIsTextEditableChanged));

        public bool IsTextEditable
        {
            get { return (bool)GetValue(IsTextEditableProperty); }
            set { SetValue(IsTextEditableProperty, value); }
        }

        public static readonly DependencyProperty StyleSettingsProperty =
            DependencyProperty.Register(nameof(StyleSettings), typeof(BaseEditStyleSettings), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(BaseEditStyleSettings), FrameworkPropertyMetadataOptions.None));

        public BaseEditStyleSettings StyleSettings
        {
            get { return (BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
            set { SetValue(StyleSettingsProperty, value); }
        }

        public static readonly DependencyProperty AllowNullInputProperty =
            DependencyProperty.Register(nameof(AllowNullInput), typeof(bool), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool AllowNullInput
        {
            get { return (bool)GetValue(AllowNullInputProperty); }
            set { SetValue(AllowNullInputProperty, value); }
        }

        public static readonly RoutedEvent EditValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(ComboBoxEdit));

        public event EditValueChangedEventHandler EditValueChanged
        {
            add { AddHandler(EditValueChangedEvent, value); }
            remove { RemoveHandler(EditValueChangedEvent, value); }
        }

        private bool _synchronizacja;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxEdit edytor = (ComboBoxEdit)d;
            if (!edytor._synchronizacja)
            {
                edytor._synchronizacja = true;
                try
                {
                    if (string.IsNullOrEmpty(edytor.ValueMember))
                        edytor.SelectedItem = e.NewValue;
                    else
                        edytor.SelectedValue = e.NewValue;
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

        public ComboBoxEdit()
        {
            IsEditable = true;
        }

        private static void OnDisplayMemberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboBoxEdit)d).DisplayMemberPath = (string)e.NewValue;
        }

        private static void OnValueMemberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboBoxEdit)d).SelectedValuePath = (string)e.NewValue;
        }

        private static void OnIsTextEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboBoxEdit)d).IsEditable = (bool)e.NewValue;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            UstawWartosc(string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue);
        }

        /// <summary>The element inside the editor that takes the focus and the typing.</summary>
        public FrameworkElement EditCore
        {
            get { return GetTemplateChild("PART_EditableTextBox") as FrameworkElement ?? this; }
        }
    }
}
