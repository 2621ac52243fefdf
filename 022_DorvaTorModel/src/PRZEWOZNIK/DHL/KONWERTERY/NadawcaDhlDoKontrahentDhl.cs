/*
 * Copies a DHL24 sender's name, contact and address fields into a new contractor record, taking
 * the country code from the caller rather than from the sender.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY
{
    public class NadawcaDhlDoKontrahentDhl
    {
        public static KontrahentDhl24 Konwertuj(NadawcaDhl24 nadawca, string kodKraju)
        {
            return new KontrahentDhl24
            {
				Nazwa = nadawca.Nazwa,
				Nazwisko = nadawca.Nazwisko,
				Email = nadawca.Email,
				Telefon = nadawca.Telefon,
                KodKraju = kodKraju,
                KodPocztowy = nadawca.KodPocztowy,
                Miasto = nadawca.Miasto,
                Ulica = nadawca.Ulica,
                NumerDomu = nadawca.NumerDomu,
                NumerLokalu = nadawca.NumerLokalu
			};
        }
    }
}
