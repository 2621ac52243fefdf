// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor: EditValue follows Text.</summary>
    public class TextEdit : TextBox
    {
        /// <summary>
        /// EditValue and Text mirror each other through PokazWartosc and WartoscZTekstu, and
        /// _synchronizacja stops either change from echoing back into the other.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEdit), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public static readonly RoutedEvent EditValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(TextEdit));

        public event EditValueChangedEventHandler EditValueChanged
        {
            add { AddHandler(EditValueChangedEvent, value); }
            remove { RemoveHandler(EditValueChangedEvent, value); }
        }

        private bool _synchronizacja;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextEdit edytor = (TextEdit)d;
            if (!edytor._synchronizacja)
            {
                edytor._synchronizacja = true;
                try
                {
                    edytor.PokazWartosc(e.NewValue);
                }
                finally
                {
                    edytor._synchronizacja = false;
                }
            }
            edytor.RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue));
        }

        /// <summary>Shows a new EditValue in the control (as its text).</summary>
        protected virtual void PokazWartosc(object wartosc)
        {
            Text = Convert.ToString(wartosc);
        }

        /// <summary>Sets EditValue from what the control shows.</summary>
        protected void UstawWartosc(object wartosc)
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

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UstawWartosc(WartoscZTekstu(Text));
        }

        /// <summary>Value of EditValue for the shown text.</summary>
        protected virtual object WartoscZTekstu(string tekst)
        {
            return tekst;
        }

        /// <summary>The element inside the editor that takes the focus and the typing.</summary>
        public virtual FrameworkElement EditCore
        {
            // This stub returns the editor itself, unlike DevExpress, where EditCore is the inner
            // editing element taken from the editor's template.
            get { return this; }
        }
    }
}
