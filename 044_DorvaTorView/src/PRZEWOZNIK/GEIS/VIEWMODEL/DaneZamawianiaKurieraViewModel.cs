/*
 * Loads the account list for the current profile from the settings store, takes from it the
 * account whose Id matches the one passed in, and gives that account a default courier pickup
 * window when it has none. The form edits that looked-up account, not the argument itself.
 * PrzedZapisem serializes the whole loaded account list back to the store under the same setting
 * kind it was read from.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
    public class DaneZamawianiaKurieraViewModel : UstawieniaViewModelBase
    {
        #region PROPERTIES
        /// <summary>
        /// Account list read from the store; PrzedZapisem writes this whole object back, so changes
        /// reach the store only through it.
        /// </summary>
        private KontaGeis _konta;
        public KontoGeis WybraneKonto { get => wybraneKonto; set { if (Equals(wybraneKonto, value)) return; wybraneKonto = value; OnPropertyChanged(); } }
        private ObservableCollection<KanalDystrybucjiGeis> dostepneKanalyDystrybucji;
        private IBazaUstawien historia;
        private KontoGeis wybraneKonto;

        public ObservableCollection<KanalDystrybucjiGeis> DostepneKanalyDystrybucji { get => dostepneKanalyDystrybucji; set { if (Equals(dostepneKanalyDystrybucji, value)) return; dostepneKanalyDystrybucji = value; OnPropertyChanged(); } }
        IBazaUstawien _historia { get => historia; set { if (Equals(historia, value)) return; historia = value; OnPropertyChanged(); } }
        #endregion

        #region CONSTRUCTORS

        public DaneZamawianiaKurieraViewModel(KontoGeis wybraneKonto, IBazaUstawien historia)
        {            
            this._historia = historia;
            // Must run after the assignment above, because it reads through _historia.
            _konta = _historia.PobierzUstawienieAktualnegoProfilu<KontaGeis>(RodzajUstawienia.GeisKonta);
            // Only the Id of the passed account is used; the bound account is the one returned by
            // GetKonto from the freshly loaded list.
            WybraneKonto = _konta.GetKonto(wybraneKonto.Id);
            if (WybraneKonto.DaneZamawianiaKuriera == null)
            {
                WybraneKonto.DaneZamawianiaKuriera = new ZamowienieKurieraGeis();
                // Only the time of day matters here: the minimum DateTime plus 8 and 17 hours
                // gives a window from 08:00 to 17:00.
                WybraneKonto.DaneZamawianiaKuriera.PodjecieOd = DateTime.MinValue.AddHours(8);
                WybraneKonto.DaneZamawianiaKuriera.PodjecieDo = DateTime.MinValue.AddHours(17);
            }
            // Fills the channel choices from the KanalDystrybucjiGeis enum values.
            DostepneKanalyDystrybucji = EnumExtension.GetObservableCollection<KanalDystrybucjiGeis>();
        }
        #endregion
        public override bool PrzedZapisem()
        {
            // Serializes all accounts, not just the selected one, and then returns true.
            _historia.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.GeisKonta, DorvaTor.Model.COMON.Serializacja.SerializeObjectToString(_konta));
            return true;
        }
    }
}
