using System;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.OKNA
{
    /// <summary>
    /// A page of the web shown inside the program (the main window's news tab): a browser over the
    /// given address.
    /// </summary>
    public class OknoPrzegladarkiView : UserControl
    {
        public OknoPrzegladarkiView(string adres)
        {
            Content = new WebBrowser { Source = new Uri(adres) };
        }
    }
}
