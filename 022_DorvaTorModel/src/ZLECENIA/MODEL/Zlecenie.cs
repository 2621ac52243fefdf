/*
 * Models one order as a change-notifying object. Each settable property stores a backing field and
 * calls OnPropertyChanged only when the new value differs. The derived DaneZrodla text is
 * announced again whenever Zrodlo or NumerZrodla changes. Konwertuj builds an instance from a
 * DataRow and a preloaded list of dictionary values: it looks up Rodzaj and Priorytet by ID and
 * creates the related parties and addresses as objects holding only an ID. NumerPelny is built
 * once inside Konwertuj from Rodzaj, Numer and the audit creation year, and no setter rebuilds it.
 * WyznaczMiejsceDostawy and GetDaneZrodla read this loaded state to pick a delivery address and to
 * describe the order as a DaneZrodla record.
 */
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class Zlecenie : DokumentBase, IAudytowalny, IPobraniowy, IDaneImportowane
    {
        /// <summary>
        /// Backing fields for the public properties; writing them directly skips the equality check
        /// and the OnPropertyChanged call in the matching setter.
        /// </summary>
        DaneAudytowe audyt;
        Zrodlo zrodlo;
        int idZrodla;
        string zrodloNazwaBazy;
        string numerZrodla;

        WartoscSlownika rodzaj;
        WartoscSlownika priorytet;

        string numerZewnetrzny;
        int numer;
        string numerPelny;

        string podtytul;


        DateTime dataPrzyjecia;
        DateTime dataSpodziewanejRealizacji;

        Kontrahent zleceniodawca;
        Adres miejsceZaladunku;

        Kontrahent odbiorca;
        Adres miejsceDostawy;

        /// <summary>
        /// The amount and the flag are separate fields; only Konwertuj ties the flag to the amount,
        /// so setting KwotaPobrania later leaves CzyPobraniowy as it was.
        /// </summary>
        decimal kwotaPobrania;
        bool czyPobraniowy;

        string uwaga;

        /// <summary>
        /// Gives every reference property an empty instance, so a freshly created order holds no
        /// null references; Konwertuj may later set Zleceniodawca, Odbiorca and both addresses to
        /// null.
        /// </summary>
        public Zlecenie()
        {
            Audyt = new DaneAudytowe();
            Zleceniodawca = new Kontrahent();
            MiejsceZaladunku = new Adres();
            Odbiorca = new Kontrahent();
            MiejsceDostawy = new Adres();
            Rodzaj = new WartoscSlownika();
            Priorytet = new WartoscSlownika();
        }

        public DaneAudytowe Audyt
        {
            get => audyt; set
            {
                // Reference-typed properties compare with object.Equals, which is reference
                // equality unless the type overrides Equals.
                if (object.Equals(audyt, value))
                    return;

                audyt = value;
                OnPropertyChanged(nameof(Audyt));
            }
        }

        public Zrodlo Zrodlo
        {
            get => zrodlo; set
            {
                if (zrodlo == value)
                    return;

                zrodlo = value;
                // DaneZrodla has no setter and is computed from Zrodlo, so its change is announced
                // here too; the NumerZrodla setter does the same.
                OnPropertyChanged(nameof(DaneZrodla));
                OnPropertyChanged(nameof(Zrodlo));
            }
        }
        public int IdZrodla
        {
            get
            {
                return idZrodla;
            }

            set
            {
                if (idZrodla == value)
                    return;

                idZrodla = value;
                OnPropertyChanged(nameof(IdZrodla));
            }
        }

        public string ZrodloNazwaBazy
        {
            get => zrodloNazwaBazy; set
            {
                // The ordinal comparison is case-sensitive, so a change of letter case alone still
                // raises the event; null and empty string count as different values.
                if (string.Equals(zrodloNazwaBazy, value, StringComparison.Ordinal))
                    return;

                zrodloNazwaBazy = value;
                OnPropertyChanged(nameof(ZrodloNazwaBazy));
            }
        }

        public string NumerZrodla
        {
            get => numerZrodla; set
            {
                if (string.Equals(numerZrodla, value, StringComparison.Ordinal))
                    return;

                numerZrodla = value;
                OnPropertyChanged(nameof(DaneZrodla));
                OnPropertyChanged(nameof(NumerZrodla));
            }
        }


        public WartoscSlownika Rodzaj
        {
            get => rodzaj; set
            {
                if (object.Equals(rodzaj, value))
                    return;

                rodzaj = value;
                OnPropertyChanged(nameof(Rodzaj));
            }
        }

        public WartoscSlownika Priorytet
        {
            get => priorytet; set
            {
                if (object.Equals(priorytet, value))
                    return;

                priorytet = value;
                OnPropertyChanged(nameof(Priorytet));
            }
        }

        public string NumerZewnetrzny
        {
            get => numerZewnetrzny; set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal))
                    return;

                numerZewnetrzny = value;
                OnPropertyChanged(nameof(NumerZewnetrzny));
            }
        }
        public int Numer
        {
            get
            {
                return numer;
            }

            set
            {
                if (numer == value)
                    return;

                numer = value;


                // NumerPelny is not rebuilt here and keeps whatever text was last assigned to it.
                OnPropertyChanged(nameof(Numer));
            }
        }
        public string NumerPelny
        {
            get => numerPelny; set
            {
                if (string.Equals(numerPelny, value, StringComparison.Ordinal))
                    return;

                numerPelny = value;
                OnPropertyChanged(nameof(NumerPelny));                
            }
        }


        public string Podtytul
        {
            get => podtytul; set
            {
                if (string.Equals(podtytul, value, StringComparison.Ordinal))
                    return;

                podtytul = value;
                OnPropertyChanged(nameof(Podtytul));
            }
        }

   
        public DateTime DataPrzyjecia
        {
            get => dataPrzyjecia; set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // raises no event and is not stored.
                if (DateTime.Equals(dataPrzyjecia, value))
                    return;

                dataPrzyjecia = value;
                OnPropertyChanged(nameof(DataPrzyjecia));
            }
        }


        public DateTime DataSpodziewanejRealizacji
        {
            get => dataSpodziewanejRealizacji; set
            {
                if (DateTime.Equals(dataSpodziewanejRealizacji, value))
                    return;

                dataSpodziewanejRealizacji = value;
                OnPropertyChanged(nameof(DataSpodziewanejRealizacji));
            }
        }

        public Kontrahent Zleceniodawca
        {
            get => zleceniodawca; set
            {
                if (object.Equals(zleceniodawca, value))
                    return;

                zleceniodawca = value;
                OnPropertyChanged(nameof(Zleceniodawca));
            }
        }

        public Adres MiejsceZaladunku
        {
            get => miejsceZaladunku; set
            {
                if (object.Equals(miejsceZaladunku, value))
                    return;

                miejsceZaladunku = value;
                OnPropertyChanged(nameof(MiejsceZaladunku));
            }
        }

        public Kontrahent Odbiorca
        {
            get => odbiorca; set
            {
                if (object.Equals(odbiorca, value))
                    return;

                odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        public Adres MiejsceDostawy
        {
            get => miejsceDostawy; set
            {
                if (object.Equals(miejsceDostawy, value))
                    return;
                
                miejsceDostawy = value;
                OnPropertyChanged(nameof(MiejsceDostawy));
            }
        }


        public decimal KwotaPobrania
        {
            get => kwotaPobrania; set
            {
                // Decimal equality is by numeric value, so assigning 1.00 over 1.0 raises no event
                // and keeps the old scale.
                if (decimal.Equals(kwotaPobrania, value))
                    return;
                
                kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }


        public bool CzyPobraniowy
        {
            get => czyPobraniowy; set
            {
                if (czyPobraniowy == value)
                    return;

                czyPobraniowy = value;
                OnPropertyChanged(nameof(CzyPobraniowy));
            }
        }

        public string Uwaga
        {
            get => uwaga; set
            {
                if (string.Equals(uwaga, value, StringComparison.Ordinal))
                    return;

                uwaga = value;
                OnPropertyChanged(nameof(Uwaga));
            }
        }



        /// <summary>
        /// Shown text about where the order came from. For Zrodlo.Nieznane it is a fixed text.
        /// Otherwise it is the Zrodlo value followed by NumerZrodla.
        /// </summary>
        public string DaneZrodla
        {
            get
            {

                if (Zrodlo == Zrodlo.Nieznane)
                    return "Utworzny ręcznie";


                // For a Zrodlo member named X and NumerZrodla "123" the text is "Zaimportowany z
                // X: 123"; the enum prints as its member name, or as a number when the value
                // matches no member.
                return string.Format("Zaimportowany z {0}: {1}", Zrodlo, NumerZrodla);
            }
        }



        /// <summary>
        /// Rodzaj is fixed to Zrodlo.Zlecenie whatever this instance's own Zrodlo is. Id is the
        /// base ID as text. Numer carries NumerPelny, which is null for an order made by the
        /// constructor and never passed through Konwertuj.
        /// </summary>
        public override ModelSTD.COMMON.DaneZrodla GetDaneZrodla() => new ModelSTD.COMMON.DaneZrodla() { Rodzaj = Zrodlo.Zlecenie, Id = ID.ToString(), Numer = NumerPelny, NazwaBazy = GetNazwaBazy() };

        public Adres WyznaczMiejsceDostawy()
        {
         // Picks the address in three steps: MiejsceDostawy when it is non-null and JestWypelnione
         // is true, else the address from Odbiorca.GetAdres, else a new empty Adres. The last step
         // covers the case where Konwertuj set both MiejsceDostawy and Odbiorca to null.
         if (MiejsceDostawy != null && MiejsceDostawy.JestWypelnione)
                return MiejsceDostawy;
            else
            {
                if (Odbiorca != null)
                    return Odbiorca.GetAdres();
                else
                    return new Adres();
            }

        }

        /// <summary>
        /// Builds an order from one row. Every column read through Convert.ToInt32 or ToDateTime
        /// must be non-null, because DBNull makes them throw InvalidCastException.
        /// </summary>
        public static Zlecenie Konwertuj(DataRow dr, List<WartoscSlownika> wartosci)
        {
            var zlecenie = new Zlecenie();

            zlecenie.ID = Convert.ToInt32(dr["ID"]);
            // Audyt must be assigned before NumerPelny below, which reads Audyt.DataUtworzenia for
            // its year part.
            zlecenie.Audyt = DaneAudytowe.Konwertuj(dr);

            // The integer is cast to Zrodlo without a range check, so an unknown code gives an
            // enum value with no named member.
            zlecenie.Zrodlo = (Zrodlo)Convert.ToInt32(dr["ZRODLO"]);
            // A DBNull column becomes an empty string through ToString, so the text properties end
            // up "" rather than null when data is missing.
            zlecenie.ZrodloNazwaBazy = dr["BAZA_ZRODLA"].ToString();

            zlecenie.IdZrodla = Convert.ToInt32(dr["ID_ZRODLA"]);
            zlecenie.NumerZrodla = dr["NUMER_ZRODLOWY"].ToString();

            var idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            // Looks the ID up in the preloaded list; no match gives null, and when several entries
            // share the ID the first one wins.
            zlecenie.Rodzaj = wartosci.Where(w => w.ID == idRodzaju).FirstOrDefault();

            var idPriorytetu = Convert.ToInt32(dr["ID_PRIORYTETU"]);
            zlecenie.Priorytet = wartosci.Where(w => w.ID == idPriorytetu).FirstOrDefault();

            zlecenie.NumerZewnetrzny = dr["NR_ZEWNETRZNY"].ToString();
            zlecenie.Numer = Convert.ToInt32(dr["NR_KOLEJNY"]);

            // The explicit cast requires Rodzaj to be a WartoscSlownikaNazwa or null, else it
            // throws InvalidCastException; null casts to null and ?. leaves the name part empty.
            // For Nazwa "ZL" and Numer 15 the text is "ZL 15/" followed by the four-digit year of
            // Audyt.DataUtworzenia.
            zlecenie.NumerPelny = string.Format("{0} {1}/{2}", ((WartoscSlownikaNazwa)zlecenie.Rodzaj)?.Nazwa, zlecenie.Numer, zlecenie.Audyt.DataUtworzenia.ToString("yyyy"));
            zlecenie.Podtytul = dr["PODTYTUL"].ToString();

            zlecenie.DataPrzyjecia = Convert.ToDateTime(dr["DATA_PRZYJECIA"]);
            zlecenie.DataSpodziewanejRealizacji = Convert.ToDateTime(dr["DATA_REALIZACJI"]);

            var idZleceniodawcy = Convert.ToInt32(dr["ID_ZLECENIODAWCY"]);
            // A positive ID becomes a Kontrahent holding only that ID; zero or a negative ID sets
            // the property to null, replacing the empty instance from the constructor. The three
            // blocks below follow the same rule for their addresses and the recipient.
            if (idZleceniodawcy > 0)
                zlecenie.Zleceniodawca = new Kontrahent() { ID = idZleceniodawcy };
            else
                zlecenie.Zleceniodawca = null;

            var idAdresuZaladunku = Convert.ToInt32(dr["ID_ADRESU_ZALADUNKU"]);
            if (idAdresuZaladunku > 0)
                zlecenie.MiejsceZaladunku = new Adres() { ID = idAdresuZaladunku };
            else
                zlecenie.MiejsceZaladunku = null;

            var idOdbiorcy = Convert.ToInt32(dr["ID_ODBIORCY"]);
            if (idOdbiorcy > 0)
                zlecenie.Odbiorca = new Kontrahent() { ID = idOdbiorcy };
            else
                zlecenie.Odbiorca = null;

            var idAdresuDostawy = Convert.ToInt32(dr["ID_ADRESU_DOSTAWY"]);
            if (idAdresuDostawy > 0)
                zlecenie.MiejsceDostawy = new Adres() { ID = idAdresuDostawy };
            else
                zlecenie.MiejsceDostawy = null;


            zlecenie.Uwaga = dr["UWAGA"].ToString();
            // Sets the flag on the Audyt instance assigned above. Only the exact text "1" counts
            // as active, so DBNull (empty text) or a boolean column (text "True") gives false.
            zlecenie.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";


            // A missing amount becomes 0. The flag is true only for a strictly positive amount, so
            // zero or a negative amount leaves CzyPobraniowy false.
            zlecenie.KwotaPobrania = dr["KWOTA_POBRANIA"] != DBNull.Value ?
                Convert.ToDecimal(dr["KWOTA_POBRANIA"]) : 0;
            zlecenie.CzyPobraniowy = zlecenie.KwotaPobrania > 0;



            return zlecenie;
        }
    }
}
