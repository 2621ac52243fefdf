/*
 * Turns the fixed parameters read from a source document into a GLS DE shipment list for one GLS
 * DE account. Values taken straight from the source, such as the recipient address and parcel rows
 * with their counts and weights, are combined with carrier-specific fields. Those fields are read
 * through one SprawdzService, built in the constructor and shared by every method. GetList fills
 * the shipment header, then the recipient, then splits the parcel rows into normal and return
 * parcels, expanding each row into as many parcels as its Liczba. A document with no parcels is
 * reported to the error container rather than thrown.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class ListGlsDeEtykietaKonwerter
    {
        private readonly KontoGlsDe _konto;
        private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
        private readonly MetodaEksportuEnum _metoda;
        /// <summary>
        /// Built once in the constructor from the same fields, account, error container and method,
        /// and reused for every carrier field read in this class.
        /// </summary>
        private readonly SprawdzService _sprawdz;


        /// <summary>
        /// A null error container or account throws ArgumentNullException; pola is not checked here
        /// and goes straight to SprawdzService.
        /// </summary>
        public ListGlsDeEtykietaKonwerter(IZawartoscPola pola,IBledyPrzetwarzaniaKontener bledyPrzetwarzania, KontoGlsDe konto, MetodaEksportuEnum metoda)
        {
            _bledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));

            // Only MetodaEksportuEnum.GlsDe is accepted; any other method throws a plain Exception
            // before _metoda or _sprawdz is set, so no converter is returned for it.
            if (metoda != MetodaEksportuEnum.GlsDe)
                throw new Exception($"Brak mechanizmu konwersji danych na metodę: {metoda}");

            _metoda = metoda;

            _sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);
        }

        /// <summary>
        /// Creates a new ListGlsDe on every call; the label size comes from the caller while the
        /// label format is always PDF.
        /// </summary>
        public ListGlsDe GetList(OdczytaneParametryStaleZeZrodla parametry, WielkoscEtykietyGlsDe wielkoscEtykiety)
        {
            var res = new ListGlsDe();

            // Stamps the list with the source data, the source's import date and the account.
            res.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, _konto);
            res.MetodaEksportu = _metoda;

            res.WielkoscEtykiety = wielkoscEtykiety;

            res.FormatEtykiety = FormatEtykietyGlsDe.PDF;

            //DaneKontoNadania
            res.NumerKlienta = _konto.NumerKlienta;
            // The alternative sender, pickup and return addresses are taken from the account only
            // when their flags are set; otherwise those properties keep whatever a new ListGlsDe
            // holds.
            if (_konto.CzyAlternatywnyAdresNadawcy)
                res.NadawcaAlternatywny = _konto.AdresNadawcy.KlonujSerializujac();

            //OdbiorcaParametry
            res.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            if (_konto.CzyAdresPodjecia)
                res.AdresPodjecia = _konto.AdresPodjecia.KlonujSerializujac();

            if (_konto.CzyAdresZwrotu)
                res.AdresZwrotu = _konto.AdresZwrotu.KlonujSerializujac();

            //InformacjeOPrzesylce
            res.DataNadania = _sprawdz.WezDateTime(IdPolaPrzewoznika.GlsDeDataNadania, 0);

            var referencje = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeReferencje);
            // Blank or whitespace-only references leave Referencje unset instead of sending an
            // empty string to the splitter.
            if (!string.IsNullOrWhiteSpace(referencje))
            {
                res.Referencje = Laczenie.RozlaczSrednikUnikalne(referencje);
            }

            res.Incoterm = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeIncoterm);

            //PaczkiPrzesylki
            if (parametry.CzySaPaczki())
            {                
                // Both lists are built from the same rows, and the return flag at each row index
                // decides where a row goes: false to Paczki, true to PaczkiZwrotne. Example: rows
                // {Liczba 2, not return} and {Liczba 1, return} give two Paczki and one
                // PaczkiZwrotne.
                res.Paczki = GetPaczki(parametry.Paczki);
                res.PaczkiZwrotne = GetPaczkiZwrotne(parametry.Paczki);
            }
            else
            {
                // Without parcels both parcel lists keep their defaults and the list is still
                // returned; the gap is only reported through the error container.
                _bledyPrzetwarzania.Add("Brak zdefiniowanych paczek dla dokumentu");
            }                       

            return res;
        }

        /// <summary>
        /// Builds return parcels only from rows whose return flag is set, with weight and
        /// references but no remarks or services. Unlike GetPaczki it accepts an empty row list and
        /// returns an empty result.
        /// </summary>
        private List<PaczkaZwrotnaGlsDe> GetPaczkiZwrotne(List<OdczytaneParametryPaczki> parametry)
        {
            var res = new List<PaczkaZwrotnaGlsDe>();

            for (int i = 0; i < parametry.Count; i++)
            {
                var itm = parametry[i];

                var czyPaczkaZwrotna = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDeCzyPaczkaZwrotna, i);

                if (czyPaczkaZwrotna)
                {
                    // A row expands into Liczba identical parcels, and a Liczba of zero or less
                    // adds none. References are re-read for each copy using the row index i, not
                    // j.
                    for (int j = 0; j < itm.Liczba; j++)
                    {
                        var paczka = new PaczkaZwrotnaGlsDe();

                        paczka.Waga = itm.Waga;                        

                        var paczkaReferencje = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaReferencje, i);
                        if (!string.IsNullOrWhiteSpace(paczkaReferencje))
                        {
                            paczka.Referencje = Laczenie.RozlaczSrednikUnikalne(paczkaReferencje);
                        }

                        res.Add(paczka);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Builds the normal parcels, each with its own services; if every row is flagged as a
        /// return, the result is empty even though the input was not.
        /// </summary>
        private List<PaczkaGlsDe> GetPaczki(List<OdczytaneParametryPaczki> parametry)
        {
            // An empty row list is rejected here; GetList calls this only after CzySaPaczki()
            // returns true.
            if (parametry.Count == 0)
                throw new ArgumentException("Value cannot be an empty collection.", nameof(parametry));

            var res = new List<PaczkaGlsDe>();

            for (int i = 0; i < parametry.Count; i++)
            {
                var itm = parametry[i];

                var czyPaczkaZwrotna = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDeCzyPaczkaZwrotna, i);

                if (!czyPaczkaZwrotna)
                {
                    for (int j = 0; j < itm.Liczba; j++)
                    {
                        var paczka = new PaczkaGlsDe();
                        paczka.Waga = itm.Waga;
                        var paczkaReferencje = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaReferencje, i);
                        if (!string.IsNullOrWhiteSpace(paczkaReferencje))
                        {
                            paczka.Referencje = Laczenie.RozlaczSrednikUnikalne(paczkaReferencje);
                        }
                        paczka.Uwagi = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaUwagi, i);
                        // Services are read by row index, so all copies of one row get equal but
                        // separate UslugiGlsDe objects.
                        paczka.Uslugi = GetUslugiDoPaczki(i);
                        res.Add(paczka);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Reads every per-parcel service setting for the parcel row at index, including the COD
        /// amount, ParcelShop id, added liability and express option and hour. It is called once
        /// per expanded copy, not once per row.
        /// </summary>
        private UslugiGlsDe GetUslugiDoPaczki(int index)
        {
            var res = new UslugiGlsDe()
            {
                KwotaPobrania = _sprawdz.WezDecimal(IdPolaPrzewoznika.GlsDePaczkaPobranie, index),
                ReferencjaPobrania = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaPobranieReferencja, index),
                DoreczenieDoSklepu = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaDoreczenieDoSklepu, index),
                DoreczenieDoParcelShop = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaDoreczenieDoParcelShop, index),
                ParcelShopId = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaParcelShopId, index),
                AddOnliability = _sprawdz.WezDecimal(IdPolaPrzewoznika.GlsDePaczkaAddOnliability, index),
                Guaranteed24 = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaGuaranteed24, index),
                FlexDelivery = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaFlexDelivery, index),
                ThinkGreen = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaThinkGreen, index),
                DocumentReturn = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaDocumentReturn, index),
                Proof = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaProof, index),
                PrivateDelivery = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaPrivateDelivery, index),
                ExWorks = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaExWorks, index),
                Exchange = _sprawdz.WezBool(IdPolaPrzewoznika.GlsDePaczkaExchange, index),
                Express = _sprawdz.WezEnum<UlsugaExpressGlsDe>(IdPolaPrzewoznika.GlsDePaczkaExpress, index),
                ExpressHour = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDePaczkaExpressHour, index)
            };

            return res;
        }

        /// <summary>
        /// Name, contact person, country, region, postcode, city, street, email and phone come from
        /// the source, while the second and third name lines, mobile phone and remarks come from
        /// carrier fields.
        /// </summary>
        private AdresGlsDe GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            var res = new AdresGlsDe();

            res.Nazwa1 = parametry.Nazwa;
            res.Nazwa2 = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaNazwa2);
            res.Nazwa3 = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaNazwa3);
            res.OsKontaktowa = parametry.GetImieNazwisko();
            res.KodKraju = parametry.KodKraju;
            res.Stan = parametry.Region;
            res.KodPocztowy = parametry.KodPocztowy;
            res.Miasto = parametry.Miejscowosc;
            res.Ulica1 = parametry.Ulica;
            // Budynek1 is built by appending. On a new address with no building set, NumerDomu
            // "12" and NumerLokalu "3" give "12 / 3", while a blank house number with flat "3"
            // gives " / 3".
            if (!string.IsNullOrWhiteSpace(parametry.NumerDomu))
                res.Budynek1 += parametry.NumerDomu;

            if (!string.IsNullOrWhiteSpace(parametry.NumerLokalu))
                res.Budynek1 += " / " + parametry.NumerLokalu;
            res.Email = parametry.Email;
            res.Telefon = parametry.Telefon;
            res.TelefonGsm = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaTelefonGsm);
            res.Uwagi = _sprawdz.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaUwagi);

            return res;
        }
    }
}
