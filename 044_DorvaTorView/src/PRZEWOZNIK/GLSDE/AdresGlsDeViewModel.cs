/*
 * Wraps a GLS DE address for binding within the settings view model base. The setter raises a
 * change notice only when a different value is assigned.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public class AdresGlsDeViewModel : UstawieniaViewModelBase
    {
        private AdresGlsDe adres;

        public AdresGlsDeViewModel(AdresGlsDe adres)
        {
            Adres = adres;
        }

        public AdresGlsDe Adres { get => adres; set { if (object.Equals(adres, value)) { return; } adres = value; OnPropertyChanged(nameof(Adres)); } }

        /// <summary>
        /// No check or write is done before saving; the save is always allowed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
