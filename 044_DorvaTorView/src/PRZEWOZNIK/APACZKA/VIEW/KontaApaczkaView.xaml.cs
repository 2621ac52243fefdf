/*
 * Code-behind for the accounts window; it builds its own view model from the settings store and
 * the country list it receives.
 */
using System.Collections.Generic;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW 
{
    public partial class KontaApaczkaView
    {
        public KontaApaczkaView(IBazaUstawien bazaUstawien, List<KrajApaczka> kraje)
        {
            InitializeComponent();
            this.DataContext = new KontaApaczkaViewModel(bazaUstawien, kraje);
        }
    }
}
