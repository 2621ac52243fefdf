/*
 * Contract that submits a consignment with a full account and a label format, returning the result
 * with its label.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    public interface IGlsHuZEtykietatora
    {
        StanPrzygotowaniaListuZEtykieta ZapiszList(ListGlsHu list, KontoGlsHu kontoPelne, FormatEtykietyGlsHu format);
    }
}
