/*
 * Code-behind for the Czech Logistic list form. It sets the column proportions and, once the view
 * has loaded, hands its text fields and the view model's list to the base class.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.View.COMMON.BASE;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Interaction logic for FormularzListuCzechLogisticView.xaml
    /// </summary>
    public partial class FormularzListuCzechLogisticView : FormularzListuViewBase
    {
        public FormularzListuCzechLogisticView()
        {
            InitializeComponent();
            // The recipient and services columns share star width in a 3:4 ratio.
            ColumnOdbiorca.Width = new GridLength(3, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);

            this.Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // The view model is read from DataContext at load time, so DataContext must be a
            // FormularzListuCzechLogisticViewModel by then.
            FormularzListuCzechLogisticViewModel vm = (FormularzListuCzechLogisticViewModel)this.DataContext;

            PrzypiszPolaFormularza(null, null, null, TxtNazwaOdbiorcy, TxtNumerZbioru,
                    TxtKomunikat, vm.WyswietlonyList);

            PrzypiszSkroty();
        }
    }
}
