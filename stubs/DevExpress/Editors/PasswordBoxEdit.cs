// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor for a password; Password is its text.</summary>
    public class PasswordBoxEdit : TextEdit
    {
        public string Password
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
