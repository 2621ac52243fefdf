/*
 * Builds a parcel-locker shipment list from source-document values and the locker account.
 * GetListPaczkomaty reads the target locker symbol through SprawdzService and takes the sender
 * details from the account. It relies on GetTyp for the parcel size, which throws
 * InvalidOperationException when more than one parcel is described.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class ListPaczkomatyKonwerter
    {
        public static ListPaczkomat GetListPaczkomaty(
            OdczytaneParametryStaleZeZrodla parametry,
            KontoPaczkomaty konto,
            MetodaEksportuEnum metoda,
            IZawartoscPola pola,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var lista = new PRZEWOZNIK.PACZKOKMATY.ListPaczkomat();
            lista.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            lista.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;
            var sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, lista.MetodaEksportu);

            // A fresh identifier is made on each call, formatted as 32 hex digits without hyphens.
            lista.IdKomunikatu = Guid.NewGuid().ToString("N");
            lista.AutoLabels = false;
            lista.Paczkomat = sprawdz.GetTekst(IdPolaPrzewoznika.PaczkomatySymbolPaczkomatu);
            lista.PaczkomatAlternatywny = String.Empty;

            lista.EmailOdbiorcy = parametry.Odbiorca.Email;
            lista.NumerTelefonuOdbiorcy = parametry.Odbiorca.Telefon;

            // The sender's locker is filled only when the account posts at a locker. Otherwise it
            // is an empty string.
            lista.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : String.Empty;
            lista.EmailNadawcy = konto.Email;
            lista.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;

            // Sender details are sent only for an account with InnyNadawca set. Otherwise Nadawca
            // is null.
            lista.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;

            lista.TypPaczki = GetTyp(parametry.Paczki);
            lista.KwotaUbezpieczenia = parametry.Parametry.KwotaUbezpieczenia;
            lista.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            lista.NumerZewnetrzny = parametry.Parametry.OpisZawartosci;
            lista.KodNadania = String.Empty;

            return lista;
        }

        public static TypPaczkiPaczkomat GetTyp(List<OdczytaneParametryPaczki> parametry)
        {
            // A specific size needs exactly one entry. Its Liczba must be 1, and its kind, if
            // given, must parse case-sensitively to a TypPaczkiPaczkomat name.
            if(parametry != null && parametry.Count == 1)
            {
                var paczka = parametry[0];

                // An entry with Liczba 2, or 0, throws here even though only one entry was given.
                if (paczka.Liczba != 1)
                {
                    throw new InvalidOperationException("Serwis Paczkomaty.pl nie obsluguje wielopaczkowości");
                }

                if (!String.IsNullOrWhiteSpace(paczka.Rodzaj))
                {
                    TypPaczkiPaczkomat typPaczkomatu;
                    if(Enum.TryParse(paczka.Rodzaj, out typPaczkomatu))
                    {
                        return typPaczkomatu;
                    }
                    else
                    {
                        throw new InvalidOperationException("Nie rozpoznano typu paczkomatu: " + paczka.Rodzaj);
                    }
                }
                else
                {
                    //normalna paczka, bo nie ma rodzaja
                    return TypPaczkiPaczkomat.A;
                }
            }
            else if(parametry != null && parametry.Count > 1)
            {
                // This is reached with two or more entries, even when each has Liczba 1.
                throw new InvalidOperationException("Serwis Paczkomaty.pl nie obsluguje wielopaczkowości");
            }
                                                
            // A null or empty list falls back to size A, like an entry with no kind.
            return TypPaczkiPaczkomat.A;
        }
    }
}
