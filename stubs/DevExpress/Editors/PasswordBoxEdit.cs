// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A password editor: a text editor whose look is one WPF PasswordBox, so the text is masked; Password is Text.</summary>
    public class PasswordBoxEdit : TextEdit
    {
        private static readonly ControlTemplate Szablon = new ControlTemplate(typeof(PasswordBoxEdit)) { VisualTree = new FrameworkElementFactory(typeof(PasswordBox), "PART_Haslo") };

        private PasswordBox _haslo;

        public PasswordBoxEdit()
        {
            Template = Szablon;
        }

        public string Password
        {
            get { return Text; }
            set { Text = value; }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_haslo != null)
                _haslo.PasswordChanged -= Haslo_PasswordChanged;
            _haslo = GetTemplateChild("PART_Haslo") as PasswordBox;
            if (_haslo == null)
                return;
            _haslo.Password = Text ?? string.Empty;
            _haslo.PasswordChanged += Haslo_PasswordChanged;
        }

        private void Haslo_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (Text != _haslo.Password)
                Text = _haslo.Password;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_haslo != null && _haslo.Password != Text)
                _haslo.Password = Text ?? string.Empty;
        }
    }
}
