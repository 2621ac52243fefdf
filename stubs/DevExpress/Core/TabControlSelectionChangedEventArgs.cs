// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System;
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>The tab selected before and after a change of DXTabControl.SelectedItem.</summary>
    public class TabControlSelectionChangedEventArgs : EventArgs
    {
        public TabControlSelectionChangedEventArgs(int oldSelectedIndex, int newSelectedIndex, object oldSelectedItem, object newSelectedItem)
        {
            OldSelectedIndex = oldSelectedIndex;
            NewSelectedIndex = newSelectedIndex;
            OldSelectedItem = oldSelectedItem;
            NewSelectedItem = newSelectedItem;
        }

        public int OldSelectedIndex { get; }

        public int NewSelectedIndex { get; }

        public object OldSelectedItem { get; }

        public object NewSelectedItem { get; }
    }

    public delegate void TabControlSelectionChangedEventHandler(object sender, TabControlSelectionChangedEventArgs e);
}
