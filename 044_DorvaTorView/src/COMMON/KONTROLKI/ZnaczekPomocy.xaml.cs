/*
 * Help icon control with a Podpowiedz hint text held in a dependency property and an optional
 * LinkDoPomocyWww address. CzyJestPodpowiedz and CzyJestLinkWww derive from these texts for
 * bindings, and each setter also raises a change notification for its derived property. Releasing
 * the right mouse button on the icon builds a context menu whose single item opens the link with
 * Process.Start; without a link no menu is built.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.COMMON.KONTROLKI
{
    /// <summary>
    /// Interaction logic for ZnaczekPomocy.xaml
    /// </summary>
    public partial class ZnaczekPomocy : INotifyPropertyChanged
    {
        private string _linkDoPomocyWww;

        public ZnaczekPomocy()
        {
            InitializeComponent();

            var czyCzasWolny = Podpowiedz;
        }


        /// <summary>
        /// Registered with an empty-string default, so Podpowiedz reads as empty rather than null
        /// until it is set.
        /// </summary>
        public static readonly DependencyProperty PodpowiedzProperty =
            DependencyProperty.Register("Podpowiedz", typeof(string), typeof(ZnaczekPomocy),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None)
            );

        public string LinkDoPomocyWww
        {
            get => _linkDoPomocyWww;
            set
            {
                // Ordinal comparison skips identical text, so no notifications fire without a
                // change.
                if (string.Equals(_linkDoPomocyWww, value, System.StringComparison.Ordinal))
                    return;
                _linkDoPomocyWww = value;
                // CzyJestLinkWww is computed from the link, so it is announced together with it.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyJestLinkWww)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LinkDoPomocyWww)));
            }
        }

        public string Podpowiedz
        {
            // Returns ToString of the stored value, which is null only when the property holds
            // null.
            get => GetValue(PodpowiedzProperty)?.ToString();
            set
            {
                if (string.Equals(Podpowiedz, value, System.StringComparison.Ordinal))
                    return;
                SetValue(PodpowiedzProperty, value);
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyJestPodpowiedz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Podpowiedz)));
            }
        }

        public Visibility CzyJestLinkWww
        {
            get
            {
                // Null, empty or whitespace-only links give Collapsed, so the element takes no
                // layout space; for example, a link of one space hides it.
                if (string.IsNullOrWhiteSpace(LinkDoPomocyWww))
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }


        public bool CzyJestPodpowiedz
        {
            // True only for a hint with at least one non-whitespace character.
            get { return !string.IsNullOrWhiteSpace(Podpowiedz); }
        }

        private void MiPrzejdzDoStrony_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(LinkDoPomocyWww);

            var czyCzasWolny = Podpowiedz;
        }

        private void UIElement_OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A blank link builds no menu and leaves any menu set earlier in place.
            if (!string.IsNullOrWhiteSpace(LinkDoPomocyWww))
            {
                MenuItem miPrzejdzDoStrony = new MenuItem();
                miPrzejdzDoStrony.Header = "Przejść do pomocy on-line";
                miPrzejdzDoStrony.Click += MiPrzejdzDoStrony_OnClick;
                // A new ContextMenu replaces the previous one on every right-click, so the menu
                // always holds a single item.
                Ikona.ContextMenu = new ContextMenu();
                Ikona.ContextMenu.Items.Add(miPrzejdzDoStrony);
            }
        }

        #region INotifyPropertyChanged

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copied to a local first, so a subscriber leaving between the check and the call
            // cannot cause a call on null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
}
