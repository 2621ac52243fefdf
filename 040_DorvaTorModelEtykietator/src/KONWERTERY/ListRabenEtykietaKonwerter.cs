/*
 * Turns the parameters read from one source record into a Raben shipment list. It uses a field
 * reader, a packaging dictionary and two value dictionaries, Incoterms codes and goods types, all
 * injected through the constructor. GetList fills the header fields, the parties, the dates and
 * the services from GetUslugi. It then builds sub-packages with GetPodpaczki, which takes each
 * packaging code from GetKodOpakowania. Problems found along the way, such as an unknown Incoterms
 * code, an unknown packaging code, an unknown goods type or a missing package, are added to the
 * error container and do not stop the conversion, so a list is still returned.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
	public class ListRabenEtykietaKonwerter
	{
		private readonly KontoRaben _konto;
		private readonly IMapowanieRodzajuOpakowaniaService _mapowanieRodzajuOpakowania;
		private readonly IBledyPrzetwarzaniaKontener _bledyPrzetwarzania;
		private readonly MetodaEksportuEnum _metoda;
		private readonly ISprawdzService _sprawdz;
		private readonly SlownikOpakowanRaben _rodzajeOpakowan;
		private readonly List<WartoscSlownikaNazwaOpis> _kodyIncoterms;
		private readonly List<WartoscSlownikaNazwaOpis> _typyTowaru;

		/// <summary>
		/// Every reference argument is required and throws ArgumentNullException when null. Unlike
		/// the Pharmalink converter, the field reader is passed in here, not built from the field
		/// contents.
		/// </summary>
		public ListRabenEtykietaKonwerter(KontoRaben konto,
			IMapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania,
			IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
			MetodaEksportuEnum metoda,
			ISprawdzService sprawdz,
			SlownikOpakowanRaben rodzajeOpakowan,
			List<WartoscSlownikaNazwaOpis> kodyIncoterms,
			List<WartoscSlownikaNazwaOpis> typyTowaru)
		{
			_konto = konto ?? throw new ArgumentNullException(nameof(konto));
			_mapowanieRodzajuOpakowania = mapowanieRodzajuOpakowania ?? throw new ArgumentNullException(nameof(mapowanieRodzajuOpakowania));
			_bledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
			_metoda = metoda;
			_sprawdz = sprawdz ?? throw new ArgumentNullException(nameof(sprawdz));
			_rodzajeOpakowan = rodzajeOpakowan ?? throw new ArgumentNullException(nameof(rodzajeOpakowan));
			_kodyIncoterms = kodyIncoterms ?? throw new ArgumentNullException(nameof(kodyIncoterms));
			_typyTowaru = typyTowaru ?? throw new ArgumentNullException(nameof(typyTowaru));
		}

		public ListRaben GetList(OdczytaneParametryStaleZeZrodla parametry)
		{
			var list = new ListRaben();
			list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, _konto);
			list.MetodaEksportu = _metoda;
			list.IdentyfikatorKomunikatu = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenIdentyfikatorKomunikatu);
			list.NumerFaktury = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenNumerFaktury);
			list.ReferencjaPrzesylkii = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenReferencjaPrzesylkii);
			list.Incoterms = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenIncoterms);
			// A blank Incoterms value is not validated. A non-blank value missing from the
			// dictionary adds an error that lists the allowed values, and the unknown value stays
			// on the list.
			if (!string.IsNullOrWhiteSpace(list.Incoterms))
			{
				if (!_kodyIncoterms.CzyZawieraWartosc(list.Incoterms))
				{
					_bledyPrzetwarzania.Add($"Brak kodu '{list.Incoterms}' w słowniku kodów incoterms Raben: {_kodyIncoterms.GetWartosciPoPrzecinku()}.");
				}
			}
			list.NumerWZ = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenNumerWZ);
			list.NumerZamowieniaOdbiorcy = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenNumerZamowieniaOdbiorcy);
			list.RodzajPrzesylki = _sprawdz.WezEnum<RodzajPrzesylkiRaben>(IdPolaPrzewoznika.RabenRodzajPrzesylki);
			list.TypProduktu = _sprawdz.WezEnum<TypProduktuRaben>(IdPolaPrzewoznika.RabenTypProduktu);
			list.InstrukcjaTransportu = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenInstrukcjaTransportu);
			list.InstrukcjePodjecia = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenInstrukcjePodjecia);
			list.RodzajZabezpieczen = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenRodzajZabezpieczen);
			list.IdentyfikatorPlatnika = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenIdentyfikatorPlatnika);
			// When the payer field is blank or whitespace, the account's payer identifier is used
			// instead.
			if (string.IsNullOrWhiteSpace(list.IdentyfikatorPlatnika))
			{
				list.IdentyfikatorPlatnika = _konto.IdentyfikatorPlatnika;
			}
			list.Nadawca = SerializacjaXml.KlonujSerializujac<PartnerRaben>(_konto.Nadawca);
			list.AdresZaladunku = SerializacjaXml.KlonujSerializujac<PartnerRaben>(_konto.AdresZaladunku);
			// GetOdbiorca is called twice, so the recipient and the unloading address are two
			// separate PartnerRaben objects with the same content.
			list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
			list.AdresRozladunku = GetOdbiorca(parametry.Odbiorca);
			list.PlanowanePodjecieStart = _sprawdz.WezDateTime(IdPolaPrzewoznika.RabenPlanowanePodjecieStart);
			list.PlanowanePodjecieKoniec = _sprawdz.WezDateTime(IdPolaPrzewoznika.RabenPlanowanePodjecieKoniec);
			list.PlanowaneDoreczenieStart = _sprawdz.WezDateTime(IdPolaPrzewoznika.RabenPlanowaneDoreczenieStart);
			list.PlanowaneDoreczenieKoniec = _sprawdz.WezDateTime(IdPolaPrzewoznika.RabenPlanowaneDoreczenieKoniec);
			list.Uslugi = GetUslugi(parametry.Parametry);
			// With no packages, only an error is recorded and Podpaczki is not assigned, so it
			// keeps whatever value the new ListRaben gives it.
			if (parametry.CzySaPaczki())
			{
				list.Podpaczki = GetPodpaczki(parametry.Paczki);
			}
			else
			{
				_bledyPrzetwarzania.Add("Brak zdefiniowanych paczek");
			}
			return list;
		}

		private UslugiRaben GetUslugi(OdczytaneParametrowZeZrodla parametry)
		{
			return new UslugiRaben
			{
				KwotaPobrania = parametry.KwotaPobrania,
				KwotaPobraniaWaluta = parametry.Waluta,
				ZwrotPaletRop = _sprawdz.WezBool(IdPolaPrzewoznika.RabenZwrotPaletRop),
				ZwrotDokumentowRod = _sprawdz.WezBool(IdPolaPrzewoznika.RabenZwrotDokumentowRod),
				AwizacjaTelefonicznaCall = _sprawdz.WezBool(IdPolaPrzewoznika.RabenAwizacjaTelefonicznaCall),
				ZaladunekHlo = _sprawdz.WezBool(IdPolaPrzewoznika.RabenZaladunekHlo),
				RozladunekHun = _sprawdz.WezBool(IdPolaPrzewoznika.RabenRozladunekHun),
				AwizacjaSmsIsms = _sprawdz.WezBool(IdPolaPrzewoznika.RabenAwizacjaSmsIsms),
				DoreczenieWSoboteSat = _sprawdz.WezBool(IdPolaPrzewoznika.RabenDoreczenieWSoboteSat),
				DoreczenieDoPrywatnejHmd = _sprawdz.WezEnum<UslugaHmdRaben>(IdPolaPrzewoznika.RabenDoreczenieDoPrywatnejHmd),
				NextDay = _sprawdz.WezEnum<UslugaNdRaben>(IdPolaPrzewoznika.RabenNextDay),
				DoreczenieOGodzinieFix = _sprawdz.WezEnum<UslugaFixRaben>(IdPolaPrzewoznika.RabenDoreczenieOGodzinieFix),
			};
		}

		/// <summary>
		/// Company name, country, city, postal code, street, email and phone come from the source
		/// address. The contact person is the person's first and last name from the source. Only
		/// the short name is a carrier field.
		/// </summary>
		private PartnerRaben GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
		{
			return new PartnerRaben
			{
				NazwaSkrocona = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenOdbiorcaNazwaSkrocona),
				Nazwa = parametry.Nazwa,
				OsobaKontaktowa = parametry.GetImieNazwisko(),
				KodKraju = parametry.KodKraju,
				Miasto = parametry.Miejscowosc,
				KodPocztowy = parametry.KodPocztowy,
				Adres = parametry.GetUlicaNumerDomu(),
				Email = parametry.Email,
				Telefon = parametry.Telefon
			};
		}

		/// <summary>
		/// Expands each row into Liczba sub-packages and reads the per-package carrier fields with
		/// the row index i. All copies of a row therefore get the same description, value, counts
		/// and goods type. Validation runs for each copy, so a row with Liczba 3 and an unknown
		/// packaging code adds three identical errors.
		/// </summary>
		private List<PodpaczkaRaben> GetPodpaczki(List<OdczytaneParametryPaczki> paczki)
		{
			var lista = new List<PodpaczkaRaben>();

			for (int i = 0; i < paczki.Count; i++)
			{
				var wiersz = paczki[i];
				for (int j = 0; j < wiersz.Liczba; j++)
				{
					var podpaczka = new PodpaczkaRaben();
					podpaczka.KodOpakowania = GetKodOpakowania(wiersz.Rodzaj, i, wiersz.RodzajZeSlownika);
					// A blank code is not checked against the dictionary. A non-blank unknown code
					// adds an error and is still kept on the sub-package.
					if (!string.IsNullOrWhiteSpace(podpaczka.KodOpakowania))
					{
						if (!_rodzajeOpakowan.CzyIstnieje(podpaczka.KodOpakowania))
						{
							_bledyPrzetwarzania.Add($"Kod opakowania '{podpaczka.KodOpakowania}' nie znajduje się w słowniku opakowań Raben: {_rodzajeOpakowan.GetKodyPoPrzecinku()}.");
						}
					}
					// The dictionary lookup is done even for blank or unknown codes. In that case
					// poz is expected to be null, and the pallet-place fallback below is skipped.
					var poz = _rodzajeOpakowan.ZnajdzLubNull(podpaczka.KodOpakowania);
					
					podpaczka.Waga = wiersz.Waga;
					podpaczka.Dlugosc = wiersz.Dlugosc;
					podpaczka.Szerokosc = wiersz.Szerokosc;
					podpaczka.Wysokosc = wiersz.Wysokosc;
					podpaczka.Opis = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenPaczkaOpis, i);
					podpaczka.MiejscPaletowych = _sprawdz.WezDecimal(IdPolaPrzewoznika.RabenPaczkaMiejscPaletowych, i);
					// A zero from the pallet-places field is replaced by the dictionary entry's
					// value. For example, a field value of 0 with an entry of 1.5 gives 1.5, while
					// a field value of 2 stays 2.
					if (podpaczka.MiejscPaletowych == 0 && poz != null)
					{
						podpaczka.MiejscPaletowych = poz.MiejscPaletowych;
					}
					podpaczka.Wartosc = _sprawdz.WezDecimal(IdPolaPrzewoznika.RabenPaczkaWartosc, i);
					podpaczka.WartoscWaluta = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenPaczkaWartoscWaluta, i);
					podpaczka.LiczbaOpakowan = _sprawdz.WezInt(IdPolaPrzewoznika.RabenPaczkaLiczbaOpakowan, i);
					podpaczka.LiczbaOpakowanZwrotnych = _sprawdz.WezInt(IdPolaPrzewoznika.RabenPaczkaLiczbaOpakowanZwrotnych, i);
					podpaczka.LiczbaJednostekTransportowych = _sprawdz.WezInt(IdPolaPrzewoznika.RabenPaczkaLiczbaJednostekTransportowych, i);
					podpaczka.TypTowaru = _sprawdz.GetTekst(IdPolaPrzewoznika.RabenPaczkaTypTowaru, i);
					// Unlike the packaging code, the goods type is checked even when blank. The
					// error names the value and lists the allowed types.
					if (!_typyTowaru.CzyZawieraWartosc(podpaczka.TypTowaru))
					{
						_bledyPrzetwarzania.Add($"Typ produktu '{podpaczka.TypTowaru}' nie znajduje się w słowniku typów produktu Raben: {_typyTowaru.GetWartosciPoPrzecinku()}.");
					}

					lista.Add(podpaczka);
				}
			}
			return lista;
		}

		/// <summary>
		/// The packaging code has three possible sources. A non-blank row type marked as from the
		/// dictionary is mapped through the packaging-type mapping for the Raben interface, and its
		/// KodOpakowania is taken. Other non-blank text is used as the code unchanged. A blank row
		/// type falls back to the RabenPaczkaKodOpakowania field for that row index.
		/// </summary>
		private string GetKodOpakowania(string wierszRodzaj, int indexWiersza, bool wierszRodzajZeSlownika)
		{
			if (!string.IsNullOrWhiteSpace(wierszRodzaj))
			{
				if (wierszRodzajZeSlownika)
				{
					return _sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuRaben>(wierszRodzaj, indexWiersza, _mapowanieRodzajuOpakowania, InterfejsPrzewoznika.Raben).KodOpakowania;
				}
				else
				{
					return wierszRodzaj;
				}
			}
			return _sprawdz.GetTekst(IdPolaPrzewoznika.RabenPaczkaKodOpakowania, indexWiersza);
		}
	}
}
