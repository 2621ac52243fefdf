using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.View.COMMON.HELPERS
{
    /// <summary>
    /// Shows either one element (DefaultContent) or, while SwitchCondition holds, the elements of
    /// ContentWithSeparatorCollection side by side with separators between them. A command among
    /// them becomes a button (styled by DefaultButtonStyle); anything else is shown as it is.
    /// </summary>
    public class ContentWithSeparator : ContentControl
    {
        public static readonly DependencyProperty DefaultContentProperty =
            DependencyProperty.Register(nameof(DefaultContent), typeof(object), typeof(ContentWithSeparator), new PropertyMetadata(null, OnUstawieniaZmienione));

        public object DefaultContent
        {
            get { return GetValue(DefaultContentProperty); }
            set { SetValue(DefaultContentProperty, value); }
        }

        public static readonly DependencyProperty ContentWithSeparatorCollectionProperty =
            DependencyProperty.Register(nameof(ContentWithSeparatorCollection), typeof(IEnumerable), typeof(ContentWithSeparator), new PropertyMetadata(null, OnUstawieniaZmienione));

        public IEnumerable ContentWithSeparatorCollection
        {
            get { return (IEnumerable)GetValue(ContentWithSeparatorCollectionProperty); }
            set { SetValue(ContentWithSeparatorCollectionProperty, value); }
        }

        public static readonly DependencyProperty SwitchConditionProperty =
            DependencyProperty.Register(nameof(SwitchCondition), typeof(bool), typeof(ContentWithSeparator), new PropertyMetadata(false, OnUstawieniaZmienione));

        public bool SwitchCondition
        {
            get { return (bool)GetValue(SwitchConditionProperty); }
            set { SetValue(SwitchConditionProperty, value); }
        }

        public static readonly DependencyProperty DefaultButtonStyleProperty =
            DependencyProperty.Register(nameof(DefaultButtonStyle), typeof(Style), typeof(ContentWithSeparator), new PropertyMetadata(null, OnUstawieniaZmienione));

        public Style DefaultButtonStyle
        {
            get { return (Style)GetValue(DefaultButtonStyleProperty); }
            set { SetValue(DefaultButtonStyleProperty, value); }
        }

        private static void OnUstawieniaZmienione(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ContentWithSeparator)d).Uloz();
        }

        private void Uloz()
        {
            if (!SwitchCondition || ContentWithSeparatorCollection == null)
            {
                Content = Element(DefaultContent);
                return;
            }
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (object element in ContentWithSeparatorCollection)
            {
                if (panel.Children.Count > 0)
                    panel.Children.Add(new Separator { Style = (Style)FindResource(ToolBar.SeparatorStyleKey) });
                panel.Children.Add(Element(element));
            }
            Content = panel;
        }

        private UIElement Element(object zawartosc)
        {
            if (zawartosc == null)
                return null;
            if (zawartosc is UIElement element)
                return element;
            if (zawartosc is ICommand polecenie)
                return new Button { Command = polecenie, Content = polecenie.ToString(), Style = DefaultButtonStyle };
            return new ContentPresenter { Content = zawartosc };
        }
    }
}
