/*
 * A completion item that extends its saved form with a row Id and an assigned user, both of which
 * raise OnPropertyChanged only when the value really changes. The copying constructor turns a
 * saved record into a full item. It copies the fields, takes a clone of the source document and
 * wraps the assigned user id in a new user object.
 */
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    [Serializable]
    public class PozycjaKompletacji : PozycjaKompletacjiZapis
    {
        public PozycjaKompletacji() { }
        public PozycjaKompletacji(PozycjaKompletacjiZapis pozycja, int idPozycji)
        {
            IdDokumentu = pozycja.IdDokumentu;
            // pozycja.Dokument must be non-null here, since Clone() is called on it.
            Dokument = (COMMON.DaneZrodla)pozycja.Dokument.Clone();
            IdPozycji = pozycja.IdPozycji;
            IdTowaru = pozycja.IdTowaru;
            NazwaTowaru = pozycja.NazwaTowaru;
            Ilosc = pozycja.Ilosc;
            JednostkaMiary = pozycja.JednostkaMiary;
            IloscPodstawowa = pozycja.IloscPodstawowa;
            JednostkaMiaryPodstawowa = pozycja.JednostkaMiaryPodstawowa;
            Symbol = pozycja.Symbol;
            Ean = pozycja.Ean;
            Stan = pozycja.Stan;
            IdPrzypisanegoUzytkownika = pozycja.IdPrzypisanegoUzytkownika;
            // Only ID is filled in; the other user fields keep their defaults.
            PrzypisanyUzytkownik = new DaneUzytkownika();
            PrzypisanyUzytkownik.ID = IdPrzypisanegoUzytkownika;
            Uwagi = pozycja.Uwagi;
            Id = idPozycji;
        }

        long _Id;
        public long Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(KolumnyPropertyChanged.Id);
                }
            }
        }

        DaneUzytkownika _PrzypisanyUzytkownik;
        public DaneUzytkownika PrzypisanyUzytkownik
        {
            get { return _PrzypisanyUzytkownik; }
            set
            {
                // Object.Equals treats two nulls as equal and otherwise calls the value's own
                // Equals.
                if (Object.Equals(_PrzypisanyUzytkownik, value) == false)
                {
                    _PrzypisanyUzytkownik = value;
                    OnPropertyChanged(KolumnyPropertyChanged.PrzypisanyUzytkownik);
                }
            }
        }
    }
}
