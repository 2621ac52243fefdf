/*
 * Code-behind for a Schenker form that arranges its panels and reacts to grid edits. The
 * constructor sets the starting layout: the sender and payer columns are hidden, the receiver
 * column is shown, the parcel services column is at two stars, and the expanded service list and
 * ADR grid are collapsed. When the control loads, its controls and the view model's
 * WyswietlonyList are handed to the base class. Toggle handlers show or hide columns by switching
 * widths between zero pixels and star sizing, and read the width's unit type to tell which state
 * they are in.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.Model;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL;
using DorvaTor.View.COMMON.BASE;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Core;


namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEW
{
    /// <summary>
    /// Interaction logic for FormularzListuSchenkerView.xaml
    /// </summary>
    public partial class FormularzListuSchenkerView : FormularzListuViewBase
    {
        public FormularzListuSchenkerView()
        {
            InitializeComponent();
            // The three address columns form a group meant to show one at a time: a 0-pixel width
            // hides a column and a star width shows it.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnPlatnik.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(1, GridUnitType.Star);
            ColumnUslugiPodpaczki.Width = new GridLength(2, GridUnitType.Star);
            ListaUslugRozwinieta.Visibility = Visibility.Collapsed;
            DgAdrSchenker.Visibility = Visibility.Collapsed;
            // Field wiring waits for Loaded because it reads DataContext; a null DataContext fails
            // at dana.WyswietlonyList, and any other type fails the cast.
            Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            var dana = (FormularzListuSchenkerViewModel)DataContext;
            TxtKodOpakowania.Focus();
            // DgPaczkiDhlTableView is passed as the base class's table view, so base-class
            // handling is tied to that view.
            PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiDhlTableView, TxtNadawcaNumerKlienta,
                                   TxtOdbiorcaNumerKlienta, TxtKwotaPobrania,
                                   TxtKomunikat, dana.WyswietlonyList);
            PrzypiszSkroty();

        }

        /// <summary>
        /// Opening the payer column closes the other two; closing it falls back to the receiver
        /// column, so one address column is visible after either branch.
        /// </summary>
        private void TbPlatnik_OnClick(object sender, RoutedEventArgs e)
        {
            if (ColumnPlatnik.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnPlatnik.Width = new GridLength(1, GridUnitType.Star);
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
            }
            else
            {
                ColumnPlatnik.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(1, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Same pattern as the payer toggle: sender opens alone, and closing it falls back to the
        /// receiver column.
        /// </summary>
        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(1, GridUnitType.Star);
                ColumnPlatnik.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
            }
            else
            {
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnPlatnik.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnOdbiorca.Width = new GridLength(1, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Closing the receiver column changes only its own width, and opening any column zeroes
        /// the others, so clicking while the receiver is open leaves all three columns at 0 pixels.
        /// </summary>
        private void TbOdbiorca_OnClick(object sender, RoutedEventArgs e)
        {
            if (ColumnOdbiorca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnOdbiorca.Width = new GridLength(1, GridUnitType.Star);
                ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
                ColumnPlatnik.Width = new GridLength(0, GridUnitType.Pixel);
            }
            else
            {
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// Each grid fills its unbound ordinal column through the shared helper, passing the grid
        /// the event belongs to.
        /// </summary>
        private void DgPaczkiSchenker_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiSchenker, e);
        }

        private void DgAdrSchenker_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgAdrSchenker, e);
        }

        private void DgReferencjeSchenker_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgReferencjeSchenker, e);
        }

        private void DgPaczkiDhlTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only a change to Dlugosc, Szerokosc or Wysokosc recomputes the edited row's volume;
            // e.Row is cast to PaczkaSchenker.
            if (e.Column.FieldName == "Dlugosc" || e.Column.FieldName == "Szerokosc" || e.Column.FieldName == "Wysokosc")
            {
                ((PaczkaSchenker)e.Row).OblczObjetosc();
            }
            
            // The base handler runs for every edited cell, after any volume update.
            TabelaPaczekTableView_OnCellValueChanged(sender, e);
        }

        private void TbUslugiPodpaczkiButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A pixel width means the column is hidden; reopening restores the constructor's
            // two-star width.
            if (ColumnUslugiPodpaczki.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnUslugiPodpaczki.Width = new GridLength(2, GridUnitType.Star);
            }
            else
            {
                ColumnUslugiPodpaczki.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        private void TbUslugiDodatkowe_OnClick(object sender, RoutedEventArgs e)
        {
            // The two service lists are swapped so that one is visible, and the view model
            // refreshes its list after every toggle.
            if (ListaUslugRozwinieta.Visibility == Visibility.Collapsed)
            {
                ListaUslugRozwinieta.Visibility = Visibility.Visible;
                ListaUslugZwinieta.Visibility = Visibility.Collapsed;
            }
            else
            {
                ListaUslugRozwinieta.Visibility = Visibility.Collapsed;
                ListaUslugZwinieta.Visibility = Visibility.Visible;
            }
            ((FormularzListuSchenkerViewModel)DataContext).OdswiezListeUlsug();
        }

        private void TbTowaryNiebezpieczne_OnClick(object sender, RoutedEventArgs e)
        {
            // The ADR grid starts collapsed and toggles on its own, without affecting other
            // sections.
            if (DgAdrSchenker.Visibility == Visibility.Collapsed)
            {
                DgAdrSchenker.Visibility = Visibility.Visible;
            }
            else
            {
                DgAdrSchenker.Visibility = Visibility.Collapsed;
            }
        }
    }

}
