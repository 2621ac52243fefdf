/*
 * Opens the checklist view at the screen's left edge and binds it to a view model built from the
 * message and list, then sizes the grid columns to fit.
 */
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.ADMINISTRACJA.VIEW
{
    /// <summary>
    /// Interaction logic for ListaKontrolnaView.xaml
    /// </summary>
    public partial class ListaKontrolnaView
    {
        public ListaKontrolnaView(String wiadomosc, List<InformacjaOKolejnychKrokach> lista)
        {
            // Must run first, because it creates dgListaKontrolnaTableView, which is used below.
            InitializeComponent();
            this.Left = 0D;

            this.DataContext = new ListaKontrolnaViewModel(wiadomosc, lista);
            dgListaKontrolnaTableView.BestFitColumns();

        }
    }
}
