/*
 * Imports one carrier's settings file into the settings store for a given profile.
 * WczytajUstawienie matches the file's name against a fixed set of names, each tied to one
 * settings type and one RodzajUstawienia. It deserializes the file into that type with
 * WczytajUstawienieZPliku. WczytajUstawienieDoBazy then serializes the object back to a string and
 * hands it to the injected IBazaUstawien as an Ustawienie for that profile and kind. The bool
 * returned is the store's answer, or false when deserialization gave null.
 */
using System;
using System.IO;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.ADMINISTRACJA.MODEL
{
    public class WczytanieUstawienService
    {
        /// <summary>
        /// Store that receives every imported setting; it is set once in the constructor and not
        /// checked for null there.
        /// </summary>
        private readonly IBazaUstawien _baza;

        public WczytanieUstawienService(IBazaUstawien bazaUstawien)
        {
            _baza = bazaUstawien;
        }

        /// <summary>
        /// The name test uses string ==, so it is exact and case-sensitive: "DPD_konta.xml" or a
        /// name with a different prefix matches nothing and ends in the exception below. A null
        /// file or one that does not exist throws before any name is checked.
        /// </summary>
        public bool WczytajUstawienie(FileInfo plik, int idProfilu)
        {
            if (plik == null)
            {
                throw new ArgumentNullException(nameof(plik));
            }

            if (!plik.Exists)
            {
                throw new ArgumentException("Podany plik nie istnieje: " + plik.FullName);
            }

            // Each branch returns, so at most one mapping applies. A new file type needs its own
            // branch pairing the right class with the right RodzajUstawienia, or it will be stored
            // under the wrong kind.
            if (plik.Name == "dpd_konta.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<KontaDPD>(plik, idProfilu), idProfilu, RodzajUstawienia.DpdKonta);
            }

            if (plik.Name == "fedex_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaFedEx>(plik, idProfilu), idProfilu, RodzajUstawienia.FedExKonta);
            }

            if (plik.Name == "inpost_kurier_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaInPost>(plik, idProfilu), idProfilu, RodzajUstawienia.InPostKonta);
            }

            if (plik.Name == "paczkomaty_konta.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<KontaPaczkomaty>(plik, idProfilu), idProfilu, RodzajUstawienia.InPostPaczkomaty);
            }

            if (plik.Name == "paczkawruch_konta.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<KontaPWR>(plik, idProfilu), idProfilu, RodzajUstawienia.PaczkaWRuchKonta);
            }

            if (plik.Name == "patron_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<KontaPatron>(plik, idProfilu), idProfilu, RodzajUstawienia.PatronServiceKonta);
            }

            if (plik.Name == "gls_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaGls>(plik, idProfilu), idProfilu, RodzajUstawienia.GlsKonta);
            }

            if (plik.Name == "gls_cz_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaGlsCz>(plik, idProfilu), idProfilu, RodzajUstawienia.GlsCzechKonta);
            }

            if (plik.Name == "suus_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaSuus>(plik, idProfilu), idProfilu, RodzajUstawienia.SuusKonta);
            }

            if (plik.Name == "dhl24_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaDhl24>(plik, idProfilu), idProfilu, RodzajUstawienia.Dhl24Konta);
            }

            if (plik.Name == "omnisell_ustawienia.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<UstawieniaOmnisell>(plik, idProfilu), idProfilu, RodzajUstawienia.OmnisellKonta);
            }

            if (plik.Name == "pocztapolska_konta.xml")
            {
                return WczytajUstawienieDoBazy(WczytajUstawienieZPliku<KontaPocztyPolskiej>(plik, idProfilu), idProfilu, RodzajUstawienia.PocztaPolskaKonta);
            }

            // An unknown name throws rather than returning false, so callers must catch
            // NotImplementedException to tell "not a settings file" apart from "store refused".
            throw new NotImplementedException("Plik nie wczytany. Nazwa " + plik.Name + " nie została rozpoznana jako nazwa pliku konfiguracyjnego programu DorvaTor2");
        }

        /// <summary>
        /// A null object returns false without touching the store. The stored value is the
        /// re-serialized object, not the file's original text, so anything the type does not map is
        /// lost.
        /// </summary>
        public bool WczytajUstawienieDoBazy<T>(T ustawienieDoWczytania, int idProfilu, RodzajUstawienia rodzaj)
        {
            var czyZaktualizowano = false;

            if (ustawienieDoWczytania != null)
            {
                var ustawienie = new Ustawienie();
                ustawienie.Rodzaj = rodzaj;
                ustawienie.Profil = idProfilu;
                ustawienie.Wartosc = Serializacja.SerializeObjectToString(ustawienieDoWczytania);
                // The result depends only on what AktualizujUstawienia reports for this profile
                // and kind.
                czyZaktualizowano = _baza.AktualizujUstawienia(ustawienie);
            }
            return czyZaktualizowano;
        }

        /// <summary>
        /// The file is found again by its name and its folder's full path. idProfilu is not used
        /// here.
        /// </summary>
        public T WczytajUstawienieZPliku<T>(FileInfo plik, int idProfilu)
        {
            return Serializacja.DeSerializeObject<T>(plik.Name, plik.Directory.FullName);
        }
    } // public class WczytanieUstawienService
}
