/*
 * Maps warehouse position rows (MagPozycje) to picking positions (PozycjaKompletacji) and back.
 * Reading turns null numeric columns into zero and stores IdDok as a string. KonwertujNaNowy
 * builds a new row for insert, stamped with the given user and the current time.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
	public class MagPozycjaKonwerter
	{
		/// <summary>
		/// Each row goes through the single-row overload, and the output keeps the input order. The
		/// list must not be null, because a foreach over null throws.
		/// </summary>
		public static List<PozycjaKompletacji> Konwertuj(List<MagPozycje> pozycje)
		{
			var pozycjeKompletacji = new List<PozycjaKompletacji>();

			foreach (var pozycja in pozycje)
			{
				var pKompletacji = Konwertuj(pozycja);

				pozycjeKompletacji.Add(pKompletacji);
			}

			return pozycjeKompletacji;
		}

		public static PozycjaKompletacji Konwertuj(MagPozycje pozycja)
		{

			// Stan and Pms are read with .Value, so a row where either column is null throws
			// InvalidOperationException. A null IdDok becomes the string "0".
			return new PozycjaKompletacji
			{
				Id = pozycja.Id,
				IdPozycji = pozycja.IdPozycji ?? 0,
				IdTowaru = pozycja.IdTowaru ?? 0,
				IdPrzypisanegoUzytkownika = pozycja.PrzypOperator ?? 0,
				Stan = (StanKompletacjiPozycji)pozycja.Stan.Value,
				Ilosc = pozycja.Ilosc ?? 0,
				Ean = pozycja.Ean,
				NazwaTowaru = pozycja.NazwaTowaru,
				Uwagi = pozycja.Opis,
				IloscBrakujaca = pozycja.IloscBrakujaca ?? 0,
				Symbol = pozycja.Symbol,
				IloscPodstawowa = pozycja.IloscPodst ?? 0.0m,
				JednostkaMiaryPodstawowa = pozycja.JedMiaryPodst,
				IdDokumentu = (pozycja.IdDok ?? 0).ToString(),
				Dokument = new DaneZrodla
				{
					Id = pozycja.IdPms,
					Rodzaj = (Zrodlo)pozycja.Pms.Value,
					Numer = pozycja.NumerPms,
					NazwaBazy = pozycja.NazwaBazyPms
				},
				JednostkaMiary = pozycja.JednMiary,
				PrzypisanyUzytkownik = null
			};
		}


		/// <summary>
		/// Id is not set here. An IdDokumentu of "17" is stored as 17, and text that does not parse
		/// as a long is stored as null. A row read with a null IdDok comes back as "0", so writing
		/// it again stores 0, not null.
		/// </summary>
		public static MagPozycje KonwertujNaNowy(PozycjaKompletacji pozycja, int idUzytkownika)
		{
			return new MagPozycje
			{
				IdDok = long.TryParse(pozycja.IdDokumentu, out var idDok) ? idDok : (long?)null,
				DataUtworzenia = DateTime.Now,
				DataModyfikacji = DateTime.Now,
				IdUzytWpr = idUzytkownika,
				IdUzytMod = idUzytkownika,
				CzyAktywny = BazaDanychPP.KonwertujFlageBool(true),
				Pms = (short)pozycja.Dokument.Rodzaj,
				IdPms = pozycja.Dokument.Id,
				NumerPms = pozycja.Dokument.Numer,
				NazwaBazyPms = pozycja.Dokument.NazwaBazy,
				IdPozycji = pozycja.IdPozycji,
				IdTowaru = pozycja.IdTowaru,
				NazwaTowaru = pozycja.NazwaTowaru,
				Ilosc = pozycja.Ilosc,
				JednMiary = pozycja.JednostkaMiary,
				IloscPodst = pozycja.IloscPodstawowa,
				JedMiaryPodst = pozycja.JednostkaMiaryPodstawowa,
				Symbol = pozycja.Symbol,
				Ean = pozycja.Ean,
				PrzypOperator = pozycja.IdPrzypisanegoUzytkownika,
				Stan = (short)pozycja.Stan,
				Opis = pozycja.Uwagi,
				IloscBrakujaca = pozycja.IloscBrakujaca,
			};
		}
	}
}
