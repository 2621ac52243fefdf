/*
 * Wraps a ZastepnikiUstawienia object for binding and exposes two commands that show the
 * generator's entries in a dialog, one set for a list and one for a package. Each command creates
 * a new ZastepnikiListuGenerator, turns every entry into a "Wartosc - Opis" string and hands the
 * strings to ZastepnikiDialog.Pokaz. PrzedZapisem lets saving go ahead with no checks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.POWIADOMIENIA;

namespace DorvaTor.View.HISTORIA.VIEW
{
    /// <summary>
    /// Model widoku do wyświetlenia i ustawienia parametrów zastępników
    /// </summary>
    public class ZastepnikiUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Konktruktor widoku
        /// </summary>
        /// <param name="ustawienia"></param>
        public ZastepnikiUstawieniaViewModel(ZastepnikiUstawienia ustawienia)
        {
            // A null argument throws ArgumentNullException, so a newly built model always has
            // settings. The public setter below does not check for null.
            Ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
        }

        /// <summary>
        /// Ustawienia zastępników
        /// </summary>
        private ZastepnikiUstawienia _ustawienia;

        public ZastepnikiUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning the same object, or one that Equals reports as equal, raises no change
                // notification.
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(() => Ustawienia);
            }
        }


        /// <summary>
        /// Komenda wyświetlenia zastępników listu
        /// </summary>
        public ICommand WyswietlZastepnikiListu
        {
            get
            {
                // Each read of the property builds a new RelayCommand, and the command can always
                // run.
                return new RelayCommand(() => WyswietlZastepnikiListuExecute(), () =>
                {
                    return true;
                });
            }
        }
        /// <summary>
        /// Metoda wyświetlenia okna z zastępnikami
        /// </summary>
        private void WyswietlZastepnikiListuExecute()
        {
            // Every entry becomes one line of text, with the value and the description joined by "
            // - ".
            var elementy = new ZastepnikiListuGenerator().DlaListu().Select(x => $"{x.Wartosc} - {x.Opis}").ToList();
            ZastepnikiDialog.Pokaz(elementy);
        }

        /// <summary>
        /// Komenda wyświetlenia zastępników paczki
        /// </summary>
        public ICommand WyswietlZastepnikiPaczki
        {
            get
            {
                return new RelayCommand(() => WyswietlZastepnikiPaczkiExecute(), () =>
                {
                    return true;
                });
            }
        }
        /// <summary>
        /// Metoda wyświetlenia okna z zastępnikami
        /// </summary>
        private void WyswietlZastepnikiPaczkiExecute()
        {
            // This matches the list command, except that the entries come from DlaPaczki instead
            // of DlaListu.
            var elementy = new ZastepnikiListuGenerator().DlaPaczki().Select(x => $"{x.Wartosc} - {x.Opis}").ToList();
            ZastepnikiDialog.Pokaz(elementy);
        }

        /// <summary>
        /// There is nothing to validate here, so saving is always allowed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
