/*
 * Holds the UstawieniaParsowaniaJezykaPodpaczek object that the view edits. The view model starts
 * from the given settings, or from GetDomyslne when none are given, and stores what
 * KlonujSerializujac returns rather than the passed object. The Ustawienia setter stores a new
 * object only when it differs from the current one, then notifies. Saving is never blocked.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaParsowaniaJezykaPodpaczekView.xaml
    /// </summary>
    public partial class UstawieniaParsowaniaJezykaPodpaczekView : UserControl
    {
        public UstawieniaParsowaniaJezykaPodpaczekView()
        {
            InitializeComponent();
        }
    }
    [Serializable]
    public partial class UstawieniaParsowaniaJezykaPodpaczekViewModel : UstawieniaViewModelBase
    {
        public UstawieniaParsowaniaJezykaPodpaczekViewModel(UstawieniaParsowaniaJezykaPodpaczek ustawienia)
        {
            if (ustawienia == null)
            {
                // A null argument falls back to the defaults before the clone is made.
                ustawienia = UstawieniaParsowaniaJezykaPodpaczek.GetDomyslne();
            }
            Ustawienia = ustawienia.KlonujSerializujac();
        }

        #region właściwości
        private UstawieniaParsowaniaJezykaPodpaczek ustawienia;

        public UstawieniaParsowaniaJezykaPodpaczek Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                Ustawienia_WlasciwoscZmieniona();
            }
        }
        #endregion


        public override bool PrzedZapisem()
        {
            // No checks run before saving; the method always returns true.
            return true;
        }
    }
}
