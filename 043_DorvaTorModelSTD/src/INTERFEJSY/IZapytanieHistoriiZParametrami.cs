using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    /// <summary>
    /// A shipment whose history inserts (GetInsertQueryList, GetInsertQueryPodpaczki of
    /// IZapytanieHistorii) read their values as :NAZWA from the input parameters of the execute block
    /// that the history runs them in. Each parameter comes with its Firebird type, which the block declares.
    /// </summary>
    public interface IZapytanieHistoriiZParametrami
    {
        List<KeyValuePair<FbParameter, string>> GetParametryZapytania(int id);
    }
}
