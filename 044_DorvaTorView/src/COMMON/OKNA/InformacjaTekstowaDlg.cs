/*
 * Opens a non-modal, centred 400×500 window with a caption label above an editable text box
 * holding the given content. Show returns at once, so Pokaz does not wait for the window to close
 * and reads nothing back from it. Edits made in the box are never returned to the caller.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

namespace DorvaTor.View.COMMON.OKNA
{
    public static class InformacjaTekstowaDlg
    {
       
        public static void Pokaz(string tytul, string opis, string zawartosc)
        {
            DXWindow dlg = new DXWindow()
            {
                Title = tytul,
                WindowStartupLocation=WindowStartupLocation.CenterScreen,
                Width=400,Height=500,
                Content =  new DockPanel()
                {
                    Children = {
                        new StackPanel(){                          
                            // The vertical stack places the description label on top and the text
                            // box below it.
                            Orientation= Orientation.Vertical,
                            Children = 
                            {
                                new Label(){                              
                                    Content = opis                             
                                },
                                new TextEdit()
                                {                                    
                                    Text = zawartosc,
                                    HorizontalContentAlignment=HorizontalAlignment.Left,
                                    VerticalContentAlignment=VerticalAlignment.Top
                                }
                            },
                        }
                    }
                }
            };
            dlg.Show();
        }
    }
}
