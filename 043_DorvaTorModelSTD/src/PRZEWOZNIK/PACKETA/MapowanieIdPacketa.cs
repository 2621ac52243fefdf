/*
 * Maps each supported Packeta export method to a KurierPacketa built from a number, a country code
 * and a flag. The table is filled once in the constructor and read through GetId.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    public class MapowanieIdPacketa
    {
        private Dictionary<MetodaEksportuEnum, KurierPacketa> _mapowania;

        public MapowanieIdPacketa()
        {
            UtworzMapowania();
        }


        private void UtworzMapowania()
        {
            // Dictionary.Add throws on a duplicate key, so each export method can appear only
            // once.
            _mapowania = new Dictionary<MetodaEksportuEnum, KurierPacketa>();

            _mapowania.Add(MetodaEksportuEnum.PacketaSkSlovakPost, new KurierPacketa(16, "SK", true));
            _mapowania.Add(MetodaEksportuEnum.PacketaCzHome, new KurierPacketa(106, "CZ", true));
            _mapowania.Add(MetodaEksportuEnum.PacketaSkHome, new KurierPacketa(131, "SK", true));
            _mapowania.Add(MetodaEksportuEnum.PacketaBgSpeedy, new KurierPacketa(4015, "BG", true));
            _mapowania.Add(MetodaEksportuEnum.PacketaHuHome, new KurierPacketa(4159, "HU", false));
            _mapowania.Add(MetodaEksportuEnum.PacketaRoHome, new KurierPacketa(4161, "RO", false));
        }

        public KurierPacketa GetId(MetodaEksportuEnum metoda)
        {
            // Indexer lookup: any MetodaEksportuEnum value other than the six added throws
            // KeyNotFoundException.
            return _mapowania[metoda];
        }
    }
}
