// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A list: EditValue follows SelectedItem (the selected items when more may be selected); DisplayMember names the shown field.</summary>
    public class ListBoxEdit : ListBox
    {
        /// <summary>
        /// DevExpress ListBoxEdit descends from its BaseEdit editor base. This stub is a plain WPF
        /// ListBox instead, so SelectionMode, SelectedItems and ItemContainerStyle are the WPF
        /// ones. EditValue follows SelectedItem, or a list of SelectedItems when more than one may
        /// be selected.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(ListBoxEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ListBoxEdit), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.None, OnDisplayMemberChanged));

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public static readonly DependencyProperty ItemSpacingProperty =
            DependencyProperty.Register(nameof(ItemSpacing), typeof(double), typeof(ListBoxEdit), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.None, OnItemSpacingChanged));

        public double ItemSpacing
        {
            get { return (double)GetValue(ItemSpacingProperty); }
            set { SetValue(ItemSpacingProperty, value); }
        }

        public static readonly DependencyProperty ShowBorderProperty =
            DependencyProperty.Register(nameof(ShowBorder), typeof(bool), typeof(ListBoxEdit), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnShowBorderChanged));

        public bool ShowBorder
        {
            get { return (bool)GetValue(ShowBorderProperty); }
            set { SetValue(ShowBorderProperty, value); }
        }

        public static readonly DependencyProperty ShowCheckBoxesProperty =
            DependencyProperty.Register(nameof(ShowCheckBoxes), typeof(bool), typeof(ListBoxEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));

        public bool ShowCheckBoxes
        {
            get { return (bool)GetValue(ShowCheckBoxesProperty); }
            set { SetValue(ShowCheckBoxesProperty, value); }
        }

        public static readonly DependencyProperty StyleSettingsProperty =
            DependencyProperty.Register(nameof(StyleSettings), typeof(BaseEditStyleSettings), typeof(ListBoxEdit), new FrameworkPropertyMetadata(default(BaseEditStyleSettings), FrameworkPropertyMetadataOptions.None, OnStyleSettingsChanged));

        public BaseEditStyleSettings StyleSettings
        {
            get { return (BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
            set { SetValue(StyleSettingsProperty, value); }
        }

        public static readonly RoutedEvent EditValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(ListBoxEdit));

        public event EditValueChangedEventHandler EditValueChanged
        {
            add { AddHandler(EditValueChangedEvent, value); }
            remove { RemoveHandler(EditValueChangedEvent, value); }
        }

        private bool _synchronizacja;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListBoxEdit edytor = (ListBoxEdit)d;
            if (!edytor._synchronizacja)
            {
                edytor._synchronizacja = true;
                try
                {
                    if (edytor.SelectionMode == SelectionMode.Single)
                        edytor.SelectedItem = e.NewValue;
                    else
                    {
                        edytor.SelectedItems.Clear();
                        foreach (object element in e.NewValue as IEnumerable ?? new object[0])
                            edytor.SelectedItems.Add(element);
                    }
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

        private static void OnDisplayMemberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ListBoxEdit)d).DisplayMemberPath = (string)e.NewValue;
        }

        private static void OnItemSpacingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListBoxEdit lista = (ListBoxEdit)d;
            Style styl = new Style(typeof(ListBoxItem));
            styl.Setters.Add(new Setter(MarginProperty, new Thickness(0, 0, 0, (double)e.NewValue)));
            lista.ItemContainerStyle = styl;
        }

        private static void OnShowBorderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only false is acted on, so setting ShowBorder back to true leaves the border
            // thickness at 0. In DevExpress, true shows the border again.
            if (!(bool)e.NewValue)
                ((ListBoxEdit)d).BorderThickness = new Thickness(0);
        }

        private static void OnStyleSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Checked style settings here only switch the list to multiple selection, and other
            // settings leave SelectionMode as it is. DevExpress also draws a check box beside each
            // item in this style.
            if (e.NewValue is ListBoxEditCheckedStyleSettings)
                ((ListBoxEdit)d).SelectionMode = SelectionMode.Multiple;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            UstawWartosc(SelectionMode == SelectionMode.Single ? SelectedItem : new List<object>(SelectedItems.Cast<object>()));
        }
    }
}
