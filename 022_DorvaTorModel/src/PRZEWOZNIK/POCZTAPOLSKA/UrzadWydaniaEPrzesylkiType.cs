/*
 * A PlacowkaPocztowaType subtype that adds no members and can be created empty or filled from an
 * existing PlacowkaPocztowaType.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class UrzadWydaniaEPrzesylkiType : PlacowkaPocztowaType
    {
        public UrzadWydaniaEPrzesylkiType()
        {
        }

        /// <summary>
        /// Copies the listed members of placowka one by one; any base member not listed keeps its
        /// default on the new object. A null placowka throws NullReferenceException on the first
        /// read.
        /// </summary>
        public UrzadWydaniaEPrzesylkiType(PlacowkaPocztowaType placowka)
        {
            this.id = placowka.id;
            this.idZPO = placowka.idZPO;
            this.kodPocztowy = placowka.kodPocztowy;
            this.miejsce = placowka.miejsce;
            this.miejscowosc = placowka.miejscowosc;
            this.nazwa = placowka.nazwa;
            this.nazwaWydruk = placowka.nazwaWydruk;
            this.numerDomu = placowka.numerDomu;
            this.numerLokalu = placowka.numerLokalu;
            this.powiadomienieSMS = placowka.powiadomienieSMS;
            this.powiat = placowka.powiat;
            this.prefixNazwy = placowka.prefixNazwy;
            this.punktWydaniaEPrzesylki = placowka.punktWydaniaEPrzesylki;
            this.punktWydaniaPrzesylkiBiznesowej = placowka.punktWydaniaPrzesylkiBiznesowej;
            this.punktWydaniaPrzesylkiBiznesowejPlus = placowka.punktWydaniaPrzesylkiBiznesowejPlus;
            this.ulica = placowka.ulica;
            this.wojewodztwo = placowka.wojewodztwo;
        }
    }
}
