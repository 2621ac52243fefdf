// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A command of a bar or menu: Content is its text; ItemClick (and Command) run when it is clicked.</summary>
    public abstract class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(BarItem), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BarItem), new FrameworkPropertyMetadata(default(ICommand), FrameworkPropertyMetadataOptions.None));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(BarItem), new FrameworkPropertyMetadata(default(object), FrameworkPropertyMetadataOptions.None));

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register(nameof(IsEnabled), typeof(bool), typeof(BarItem), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        /// <summary>
        /// Glyph is only stored here: the PopupMenu and ToolBarControl stubs show each item's
        /// Content alone and draw no image, whereas DevExpress shows the glyph beside the item's
        /// content.
        /// </summary>
        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register(nameof(Glyph), typeof(System.Windows.Media.ImageSource), typeof(BarItem), new FrameworkPropertyMetadata(default(System.Windows.Media.ImageSource), FrameworkPropertyMetadataOptions.None));

        public System.Windows.Media.ImageSource Glyph
        {
            get { return (System.Windows.Media.ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        public static readonly RoutedEvent ItemClickEvent =
            EventManager.RegisterRoutedEvent(nameof(ItemClick), RoutingStrategy.Bubble, typeof(ItemClickEventHandler), typeof(BarItem));

        public event ItemClickEventHandler ItemClick
        {
            add { AddHandler(ItemClickEvent, value); }
            remove { RemoveHandler(ItemClickEvent, value); }
        }

        /// <summary>Runs the item: raises ItemClick, then Command.</summary>
        internal void Kliknij(object zrodlo)
        {
            RaiseEvent(new ItemClickEventArgs(ItemClickEvent, zrodlo, this));
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }
}
