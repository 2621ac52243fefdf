using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Checks and questions before a Subiekt nexo document is exported to a list
    /// (RodzajUstawienia.SubiektNexoPrzedEksportem): payments, excluded postcodes, which scanned
    /// packages go on the list, and the action codes of package scanning.
    /// </summary>
    [Serializable]
    public class UstawieniaPrzedEksportemSubiektNexo : INotifyPropertyChanged
    {
        public UstawieniaPrzedEksportemSubiektNexo()
        {
            SkanowanieOpakowanKodyAkcji = new KodyAkcjiSkanowaniaOpakowan();
        }

        public bool SprawdzajCzyIstniejaPlatnosci { get; set; }

        public bool SprawdzajKodPocztowyWWykluczeniach { get; set; }

        public bool PytajKtoreOpakowaniaNaList { get; set; }

        public KodyAkcjiSkanowaniaOpakowan SkanowanieOpakowanKodyAkcji { get; set; }

        /// <summary>
        /// Whether the list is prepared (packages scanned) before the export.
        /// </summary>
        public bool WstepnePrzygotowanieListu { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
