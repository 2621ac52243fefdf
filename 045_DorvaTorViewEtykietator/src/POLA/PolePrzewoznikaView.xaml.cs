/*
 * Dialog for one carrier field. Its DataContext is the PolePrzewoznikaViewModel passed to the
 * constructor. Its menu handlers write column identifiers into the TxtWartosc box, and assigning
 * SelectedText replaces the current selection or inserts at the caret when nothing is selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.POLA;

namespace DorvaTor.View.Etykietator.POLA
{
    public partial class PolePrzewoznikaView
    {

        public PolePrzewoznikaView(PolePrzewoznikaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        private void MiGlowna_OnClick(object sender, RoutedEventArgs e)
        {
            TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakowanaGlowna;
        }

        private void MiPodpaczki_OnClick(object sender, RoutedEventArgs e)
        {
            TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakowanaPaczki;
        }

        private void MiTowary_OnClick(object sender, RoutedEventArgs e)
        {
            TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakowanaTowary;
        }

        private void TxtWstawKolumne_OnClick(object sender, RoutedEventArgs e)
        {
            // The cast relies on the DataContext set in the constructor. The identifier for
            // WybranaKolumnaDlaPola is wrapped according to the field's Tabela, and a table value
            // other than the three handled throws NotImplementedException instead of inserting
            // text.
            var viewmodel = ((PolePrzewoznikaViewModel)DataContext);
            // The wrapper must match the table of the field being defined; Glowna uses the main
            // wrapper and Podpaczki the sub-package one.
            if (viewmodel.DefinicjaWyswietlonegoPola.Tabela == RodzajTabeliEtykietatora.Glowna) TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakujGlowna(viewmodel.WybranaKolumnaDlaPola);
            else if (viewmodel.DefinicjaWyswietlonegoPola.Tabela == RodzajTabeliEtykietatora.Podpaczki) TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakujPaczki(viewmodel.WybranaKolumnaDlaPola);
            else if (viewmodel.DefinicjaWyswietlonegoPola.Tabela == RodzajTabeliEtykietatora.Towary) TxtWartosc.SelectedText = IdentyfikatoryKolumm.OpakujTowary(viewmodel.WybranaKolumnaDlaPola);
            else throw new NotImplementedException($"Brak metody opakowania kolumny dla rodzaju tabeli: {viewmodel.DefinicjaWyswietlonegoPola.Tabela}");
        }
    }
}
