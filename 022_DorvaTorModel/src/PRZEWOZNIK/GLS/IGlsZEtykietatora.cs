/*
 * Contract that submits a consignment with a chosen label format and returns the result with its
 * label.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    public interface IGlsZEtykietatora
    {
        /// <summary>
        /// The parameter named roll160X100Pdf accepts any FormatEtykietyGls value.
        /// </summary>
        StanPrzygotowaniaListuZEtykieta ZapiszList(ListGls list, FormatEtykietyGls roll160X100Pdf, KontoGls kontoPelne);
    }
}
