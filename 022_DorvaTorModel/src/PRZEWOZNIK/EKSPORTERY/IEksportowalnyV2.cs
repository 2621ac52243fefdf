using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.EKSPORTERY
{
    public interface IEksportowalnyV2
    {
        /// <summary>
        /// Metoda pobiera dane elementu wybranego przez użytkownika jako źródło podopdaczek.
        /// </summary>
        /// <returns>Obiekt zawierający nr zlecenia itp.</returns>
        DaneObiektuZrodlowego GetDaneObiektu();

        /// <summary>
        /// Pobiera listę obiektów reprezentujących paczki.
        /// </summary>
        /// <param name="metoda">z jakiej metody korzysta użytkownik.</param>
        /// <returns>Obiekt będący listą.</returns>
        object GetList(MetodaEksportuEnum metoda, IKontoDostepowe wybraneKonto, List<PropozycjaPaczki> paczki);

    }
}
