using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System.Collections.Generic;


namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// Lists the export methods offered for Eurohermes shipments.
    /// </summary>
    public class MetodyEksportuEurohermes
    {
        /// <summary>
        /// Builds a new list on every call from the shared MetodyEksportu instance. The list order
        /// is the order below.
        /// </summary>
        public static List<MetodaEksportu> Get()
        {
            var wynik = new List<MetodaEksportu>
            {
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfRegulaminLokalnyPozycjeKolekcja),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfUslugiKurierskieAdresyLidera),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfKrajowaOfertaPww),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfMiedzynarodowaOfertaPww),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfTabelaOplatCargo),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfFormularzOdbioru),
                MetodyEksportu.Instance.GetMetoda(MetodaEksportuEnum.EurohermesPdfFormularzOdbioru2),
            };
            return wynik;
        }
    }
}
