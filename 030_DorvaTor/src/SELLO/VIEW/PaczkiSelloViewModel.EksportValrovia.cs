/*
 * Exposes WPF commands for this package panel: two export the selected package through Eksportuj
 * with the Valrovia mail method and differ only in their third argument (false or true), one opens
 * the pallet shipment settings dialog modally, and one takes a parameter and is enabled only when
 * that parameter is non-null. Each command property builds a new RelayCommand on every read,
 * pairing an execute method with its can-execute check.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.External.Allegro;
using DorvaTor.Model;
using DorvaTor.Model.Baza;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        public ICommand EksportWybranegoDoValrovia
        {
            get { return new RelayCommand(EksportWybranegoDoValroviaExecute, CanEksportWybranegoDoValroviaExecute); }
        }
        /// <summary>
        /// Enabled only while a package is selected, because the execute method passes
        /// WybranaPaczka straight to Eksportuj.
        /// </summary>
        public bool CanEksportWybranegoDoValroviaExecute()
        {
            return WybranaPaczka != null;
        }
        public void EksportWybranegoDoValroviaExecute()
        {
            // The last argument forwards the UruchamiajPrzedEksportem value read from
            // _setKompletacja at the moment the command runs.
            Eksportuj(MetodaEksportuEnum.PocztaValrovia, WybranaPaczka, false, _setKompletacja.UruchamiajPrzedEksportem);
        }
        public ICommand EksportWybranegoDoValroviaEdycja
        {
            get { return new RelayCommand(EksportWybranegoDoValroviaEdycjaExecute, CanEksportWybranegoDoValroviaEdycjaExecute); }
        }
        public bool CanEksportWybranegoDoValroviaEdycjaExecute()
        {
            return WybranaPaczka != null;
        }
        public void EksportWybranegoDoValroviaEdycjaExecute()
        {
            // Same call as the plain export, except that the third argument is true.
            Eksportuj(MetodaEksportuEnum.PocztaValrovia, WybranaPaczka, true, _setKompletacja.UruchamiajPrzedEksportem);
        }
        public ICommand UstawieniaPrzesylkaPaletowa
        {
            get { return new RelayCommand(UstawieniaPrzesylkaPaletowaExecute, CanUstawieniaPrzesylkaPaletowaExecute); }
        }
        public bool CanUstawieniaPrzesylkaPaletowaExecute()
        {
            return true;
        }
        public void UstawieniaPrzesylkaPaletowaExecute()
        {
            PaczkaDoPrzesylkaPaletowaUstawieniaView win = new PaczkaDoPrzesylkaPaletowaUstawieniaView();
            // ShowDialog blocks until the settings window closes, and its result is not read.
            win.ShowDialog();
        }

        public ICommand UruchomUstawieniaPrzetwarzania
        {
            get { return new RelayCommand<object>(UruchomUstawieniaPrzetwarzaniaExecute, CanUruchomUstawieniaPrzetwarzaniaExecute); }
        }
        /// <summary>
        /// The argument is the command parameter supplied by the binding, and a null value disables
        /// the command.
        /// </summary>
        public bool CanUruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
        {
            return metodaEksportu != null;
        }
    }
}
