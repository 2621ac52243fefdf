using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    /// <summary>
    /// All four overloads copy the same source fields. Keep them in step when a field is added.
    /// </summary>
    public static class RekordNadaniaBaseExtension
    {
        /// <summary>
        /// Kopiuje do rekordu dane ze źródła oraz datę importu
        /// </summary>
        public static void ZapiszDaneZrodla2(this RekordNadaniaBase rekord, PRZEWOZNIK.INTERFEJSY.IEksportowalny eksportowalny)
        {
            DaneZrodla daneZrodla = eksportowalny.GetDaneZrodla();
            rekord.IdPms = daneZrodla.Id;
            rekord.Pms = daneZrodla.Rodzaj;
            rekord.NumerPms = daneZrodla.Numer;
            rekord.NazwaBazy = daneZrodla.NazwaBazy;
            // The import date is read from the source object itself, not from DaneZrodla.
            rekord.DataImportu = eksportowalny.GetDataImportu();
        }

        /// <summary>
        /// Kopiuje do rekordu dane ze źródła oraz datę importu
        /// </summary>
        public static void ZapiszDaneZrodla2(this RekordNadaniaBase rekord, IDaneZrodla zDanymiZrodla)
        {
            DaneZrodla daneZrodla = zDanymiZrodla.GetDaneZrodla();
            rekord.IdPms = daneZrodla.Id;
            rekord.Pms = daneZrodla.Rodzaj;
            rekord.NumerPms = daneZrodla.Numer;
            rekord.NazwaBazy = daneZrodla.NazwaBazy;
            rekord.DataImportu = zDanymiZrodla.GetDataImportu();
        }

        /// <summary>
        /// Kopiuje do rekordu dane ze źródła, datę importu oraz id i nazwę konta
        /// </summary>
        public static void ZapiszDaneZrodla2(this RekordNadaniaBase rekord, PRZEWOZNIK.INTERFEJSY.IEksportowalny eksportowalny, IKontoDostepowe konto)
        {
            DaneZrodla daneZrodla = eksportowalny.GetDaneZrodla();
            rekord.IdPms = daneZrodla.Id;
            rekord.Pms = daneZrodla.Rodzaj;
            rekord.NumerPms = daneZrodla.Numer;
            rekord.NazwaBazy = daneZrodla.NazwaBazy;
            rekord.DataImportu = eksportowalny.GetDataImportu();
            // Only the overloads that take an account set GuidKonta and NazwaKonta. The others
            // leave these fields unchanged.
            rekord.GuidKonta = konto.Id;
            rekord.NazwaKonta = konto.Nazwa;
        }

        /// <summary>
        /// Kopiuje do rekordu dane ze źródła, datę importu oraz id i nazwę konta
        /// </summary>
        public static void ZapiszDaneZrodla2(this RekordNadaniaBase rekord, IDaneZrodla zDanymiZrodla, IKontoDostepowe konto)
        {
            DaneZrodla daneZrodla = zDanymiZrodla.GetDaneZrodla();
            rekord.IdPms = daneZrodla.Id;
            rekord.Pms = daneZrodla.Rodzaj;
            rekord.NumerPms = daneZrodla.Numer;
            rekord.NazwaBazy = daneZrodla.NazwaBazy;
            rekord.DataImportu = zDanymiZrodla.GetDataImportu();
            rekord.GuidKonta = konto.Id;
            rekord.NazwaKonta = konto.Nazwa;
        }
    }
}
