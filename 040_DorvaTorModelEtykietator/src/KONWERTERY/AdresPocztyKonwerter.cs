/*
 * Turns a recipient address read from the source into a postal address. It picks which name fields
 * to fill from what the recipient holds and turns the country code into a country name through the
 * injected country dictionary. All other fields are copied unchanged.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class AdresPocztyKonwerter
    {
        private readonly IHistoriaSlownikKrajow _sloKrajow;

        public AdresPocztyKonwerter(IHistoriaSlownikKrajow sloKrajow)
        {
            // The dictionary is required because Get calls it for every address, so a null is
            // rejected here rather than on first use.
            _sloKrajow = sloKrajow ?? throw new ArgumentNullException(nameof(sloKrajow));
        }
        public AdresPoczty Get(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            AdresPoczty adres = new AdresPoczty();
            
            // When there is both a company name and a person, the company goes to Nazwa and the
            // person to Nazwa2; when there is neither, no name field is assigned.
            if (odbiorca.CzyJestNazwaFirmyOrazNazwisko())
            {
                adres.Nazwa = odbiorca.Nazwa;
                adres.Nazwa2 = odbiorca.GetImieNazwisko();
            }
            else if (odbiorca.CzyJestNazwaFirmy())
            {
                adres.Nazwa = odbiorca.Nazwa;
            }
            else if(odbiorca.CzyJestImieAlboNazwisko())
            {
                adres.Nazwa = odbiorca.GetImieNazwisko();
            }
            adres.Email = odbiorca.Email;
            adres.Mobile = odbiorca.Telefon;
            adres.Kraj = _sloKrajow.GetNazwaKraju(odbiorca.KodKraju);
            adres.KodPocztowy = odbiorca.KodPocztowy;
            adres.Miejscowosc = odbiorca.Miejscowosc;
            adres.Ulica = odbiorca.Ulica;
            adres.NumerDomu = odbiorca.NumerDomu;
            adres.NumerLokalu = odbiorca.NumerLokalu;
            return adres;
        }
    }
}
