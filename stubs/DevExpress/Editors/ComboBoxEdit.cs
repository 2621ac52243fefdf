// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// A drop-down list. As in the real library it is a TextEdit (there through its popup and button
    /// editor bases, which the code does not use); it shows a WPF ComboBox (PART_Lista) bound to its
    /// properties. EditValue follows SelectedItem (or the ValueMember field of it when ValueMember is
    /// set); DisplayMember names the shown field; IsTextEditable lets the text be typed.
    /// </summary>
    public class ComboBoxEdit : TextEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(IEnumerable), FrameworkPropertyMetadataOptions.None, OnItemsSourceChanged));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(string)));

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public static readonly DependencyProperty ValueMemberProperty =
            DependencyProperty.Register(nameof(ValueMember), typeof(string), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(default(string)));

        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }

        public static readonly DependencyProperty IsTextEditableProperty =
            DependencyProperty.Register(nameof(IsTextEditable), typeof(bool), typeof(ComboBoxEdit), new FrameworkPropertyMetadata(true));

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

        /// <summary>The control's look: one WPF ComboBox bound to the editor (ItemsSource first, so that the selection finds its item).</summary>
        private static readonly ControlTemplate Szablon = UtworzSzablon();

        private ComboBox _lista;

        public ComboBoxEdit()
        {
            Template = Szablon;
            // The inner list takes the focus and the Tab key; Focus() on the editor hands the focus on to it.
            IsTabStop = false;
        }

        /// <summary>The element inside the editor that takes the focus and the typing: the inner ComboBox.</summary>
        public override FrameworkElement EditCore
        {
            get { return _lista ?? (FrameworkElement)this; }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _lista = GetTemplateChild("PART_Lista") as ComboBox;
            UstawTylkoDoOdczytu();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == IsReadOnlyProperty)
                UstawTylkoDoOdczytu();
        }

        /// <summary>A read-only editor's list shows its value but takes no clicks, so the choice cannot change.</summary>
        private void UstawTylkoDoOdczytu()
        {
            if (_lista != null)
                _lista.IsHitTestVisible = !IsReadOnly;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (ReferenceEquals(e.NewFocus, this) && _lista != null)
                _lista.Focus();
        }

        /// <summary>A new EditValue selects its item (the item whose ValueMember field holds it, when ValueMember is set).</summary>
        protected override void PokazWartosc(object wartosc)
        {
            SetCurrentValue(SelectedItemProperty, ElementDlaWartosci(wartosc));
        }

        /// <summary>Keys that the inner list leaves unhandled reach the editor's own (hidden) text; they do not change EditValue.</summary>
        protected override object WartoscZTekstu(string tekst)
        {
            return EditValue;
        }

        private object ElementDlaWartosci(object wartosc)
        {
            if (string.IsNullOrEmpty(ValueMember) || wartosc == null)
                return wartosc;
            return ItemsSource?.Cast<object>().FirstOrDefault(x => Equals(WartoscElementu(x), wartosc));
        }

        private object WartoscElementu(object element)
        {
            if (element == null || string.IsNullOrEmpty(ValueMember))
                return element;
            return TypeDescriptor.GetProperties(element)[ValueMember]?.GetValue(element);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxEdit edytor = (ComboBoxEdit)d;
            edytor.UstawWartosc(edytor.WartoscElementu(e.NewValue));
        }

        /// <summary>With ValueMember set, a value given before its list is looked up again in the new list.</summary>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxEdit edytor = (ComboBoxEdit)d;
            if (!string.IsNullOrEmpty(edytor.ValueMember) && edytor.EditValue != null && edytor.SelectedItem == null)
                edytor.SetCurrentValue(SelectedItemProperty, edytor.ElementDlaWartosci(edytor.EditValue));
        }

        private static ControlTemplate UtworzSzablon()
        {
            FrameworkElementFactory lista = new FrameworkElementFactory(typeof(ComboBox), "PART_Lista");
            lista.SetBinding(ItemsControl.ItemsSourceProperty, Powiazanie(nameof(ItemsSource), BindingMode.OneWay));
            lista.SetBinding(ItemsControl.DisplayMemberPathProperty, Powiazanie(nameof(DisplayMember), BindingMode.OneWay));
            lista.SetBinding(ComboBox.IsEditableProperty, Powiazanie(nameof(IsTextEditable), BindingMode.OneWay));
            lista.SetBinding(ComboBox.IsReadOnlyProperty, Powiazanie(nameof(IsReadOnly), BindingMode.OneWay));
            lista.SetBinding(Selector.SelectedItemProperty, Powiazanie(nameof(SelectedItem), BindingMode.TwoWay));
            lista.SetBinding(Control.HorizontalContentAlignmentProperty, Powiazanie(nameof(HorizontalContentAlignment), BindingMode.OneWay));
            lista.SetBinding(Control.VerticalContentAlignmentProperty, Powiazanie(nameof(VerticalContentAlignment), BindingMode.OneWay));
            return new ControlTemplate(typeof(ComboBoxEdit)) { VisualTree = lista };
        }

        private static Binding Powiazanie(string sciezka, BindingMode tryb)
        {
            return new Binding(sciezka) { RelativeSource = RelativeSource.TemplatedParent, Mode = tryb };
        }
    }
}
