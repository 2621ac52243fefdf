using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Shows the documents found similar to the one being exported, so the user can decide to send
    /// them together in one shipment. Confirming (Zapisz) means: merge them.
    /// </summary>
    public class PodobneDokumentyViewModel : UstawieniaViewModelBase
    {
        public PodobneDokumentyViewModel(DokumentSubiektGT dokument, List<DokumentSubiektGT> podobneDokumenty)
        {
            Dokument = dokument;
            PodobneDokumenty = (podobneDokumenty ?? new List<DokumentSubiektGT>()).ToObservableCollection();
        }

        public DokumentSubiektGT Dokument { get; }

        public ObservableCollection<DokumentSubiektGT> PodobneDokumenty { get; }

        /// <summary>
        /// True once the user confirmed merging the documents.
        /// </summary>
        public bool CzyPolaczyc => CzyZapisany;

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
