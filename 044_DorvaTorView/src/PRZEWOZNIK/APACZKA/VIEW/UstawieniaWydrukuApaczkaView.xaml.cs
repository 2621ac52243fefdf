/*
 * Code-behind for the label printing settings view; it only initializes its XAML components.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW 
{
    public partial class UstawieniaWydrukuApaczkaView
    {
        public UstawieniaWydrukuApaczkaView()
        { 
            InitializeComponent(); 
        } 
    }
}
