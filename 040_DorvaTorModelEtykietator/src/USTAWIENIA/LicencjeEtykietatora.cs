/*
 * Holds five Licencja properties and one FunkcjeWWersjachProduktu property. All six carry
 * XmlIgnore, so XML serialization writes none of them, and the public parameterless constructor
 * lets XmlSerializer still create instances.
 */
using DorvaTor.Model.LICENCJA;
using System.Xml.Serialization;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    public class LicencjeEtykietatora
    {
        public LicencjeEtykietatora() { }

        [XmlIgnore()]
        public Licencja Etykietator { get; set; }
        [XmlIgnore()]
        public Licencja EtykietatorKompletacja { get; set; }
        [XmlIgnore()]
        public Licencja EtykietatorCmdView { get; set; }
        [XmlIgnore()]
        public Licencja EtykietatorCmd { get; set; }
        [XmlIgnore()]
        public Licencja EtykietatorCmdAuto { get; set; }
        [XmlIgnore()]
        public FunkcjeWWersjachProduktu FunkcjeWWersjach { get; set; }
    }
}
