/*
 * Wraps a Subiekt nexo document so it can be exported as a shipping label for a chosen carrier,
 * with each label's parcels rebuilt from a packaging list. Identity, source and history getters
 * pass straight through to the wrapped document. Each label method follows the same steps: decode
 * a carrier-specific settings object from the stored Ustawienie, convert the document with that
 * carrier's converter, then call NadpiszPaczkiOpakowaniami with the packaging list and the mapping
 * service. For DPD, DSV and GLS DE, values read from the first converted parcel before that call
 * are copied onto every parcel afterwards, so the converter's description, type, references and
 * notes reach the packaging-based parcels. Carriers that have no conversion here throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_NEXO.DO_GEIS;


namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
	/// <summary>
	/// Adapts one DokumentSubiektNexo to IEksportowalny and carries everything the label methods
	/// need: settings, packaging, the settings base and the packaging-type mapping.
	/// </summary>
	public class DokumentSubiektNexoEksporterWstepnePrzygotowanie : IEksportowalny
	{
		private readonly DokumentSubiektNexo _dokument;
		private MetodaEksportuEnum _metoda;
		private readonly Ustawienie _ustawienie;
		/// <summary>
		/// Packaging passed to NadpiszPaczkiOpakowaniami in every label method, so it decides the
		/// parcels of each returned label.
		/// </summary>
		private readonly List<Opakowanie> _opakowania;
		private readonly IBazaUstawien _bazaUstawien;
		/// <summary>
		/// Mapping service passed together with _opakowania to NadpiszPaczkiOpakowaniami.
		/// </summary>
		private readonly MapowanieRodzajuOpakowaniaService _mapowania;

		public DokumentSubiektNexoEksporterWstepnePrzygotowanie(DokumentSubiektNexo dokument, MetodaEksportuEnum metoda, Ustawienie ustawienie, List<Opakowanie> opakowania, IBazaUstawien bazaUstawien, MapowanieRodzajuOpakowaniaService mapowania)
		{
			_dokument = dokument;
			_metoda = metoda;
			_ustawienie = ustawienie;
			_opakowania = opakowania;
			_bazaUstawien = bazaUstawien;
			_mapowania = mapowania;
		}

		public string GetIdPms()
		{
			return _dokument.GetIdPms();
		}

		public string GetNumerPms()
		{
			return _dokument.GetNumerPms();
		}

		public string GetNazwaBazy()
		{
			return _dokument.GetNazwaBazy();
		}

		public Zrodlo GetZrodlo()
		{
			return _dokument.GetZrodlo();
		}

		public DateTime GetDataImportu()
		{
			return _dokument.GetDataImportu();
		}

		public DaneZrodla GetDaneZrodla()
		{
			return _dokument.GetDaneZrodla();
		}

		public List<DaneZrodla> GetDanePowiazanychZrodel()
		{
			return _dokument.GetDanePowiazanychZrodel();
		}

		/// <summary>
		/// Combines the document's source data and import date into one value object; both are read
		/// again from the wrapped document on each call.
		/// </summary>
		public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
		{
			return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());
		}

		public bool CzyListPobraniowy()
		{
			return _dokument.CzyListPobraniowy();
		}

		/// <summary>
		/// Returns false for every instance, so callers never handle this export as collective.
		/// </summary>
		public bool CzyDokumentZbiorczy()
		{
			return false;
		}

		public void SetNadanie(RekordHistorii getRekordHistorii)
		{
			_dokument.SetNadanie(getRekordHistorii);
		}

		public RekordHistorii GetNadanie()
		{
			return _dokument.GetNadanie();
		}

		public RekordHistoriiSkrocony GetSkroconeNadanie()
		{
			return _dokument.GetSkroconeNadanie();
		}	

		/// <summary>
		/// Chooses the carrier from the metoda argument, not from the stored _metoda. The konto
		/// argument is cast to that carrier's account type, so an account of another carrier raises
		/// InvalidCastException.
		/// </summary>
		public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
		{
			switch (metoda)
			{
				#region DPD
				case MetodaEksportuEnum.DPD:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoDpdUstawienia>();
					var list = SubiektNexoDoDpd.Konwertuj(_dokument, ustawienia, (KontoDPD)konto);
					// The description is read before the overwrite. A null Podpaczki gives an
					// empty string, and an empty list gives null through FirstOrDefault.
					var opisZawartosci = list.Podpaczki != null ? list.Podpaczki.FirstOrDefault()?.OpisZawartosci : string.Empty;
					list.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					// Every parcel left after the overwrite receives the same description; for
					// example, three packaging entries all get the text of the first converted
					// parcel.
					foreach (PodpaczkaDPD paczka in list.Podpaczki) paczka.OpisZawartosci = opisZawartosci;
					return list;
				}
				#endregion
				#region DSV
				case MetodaEksportuEnum.Dsv:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoDsvUstawienia>();
					var list = SubiektNexoDoDsv.Konwertuj(_dokument, ustawienia, (KontoDsv)konto);
					// Same rule as for DPD: the description is captured before the overwrite,
					// empty when Paczki is null and null when Paczki is empty.
					var opisZawartosci = list.Paczki != null ? list.Paczki.FirstOrDefault()?.Opis : string.Empty;
					// The parcel type is taken from the first converted parcel, or from the
					// default in the settings when there are no parcels. An existing but empty
					// Paczki also falls back to the default.
					TypPaczkiDsvEnum typwZalacznika = list.Paczki != null && list.Paczki.Any() ? list.Paczki[0].TypPaczki : ustawienia.DomyslnyTypPaczki;
					list.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					// Both captured values are written to every parcel after the overwrite, so the
					// type from the converter or from the settings replaces whatever type the
					// overwrite produced.
					foreach (PaczkaDsv paczka in list.Paczki)
					{
						paczka.Opis = opisZawartosci;
						paczka.TypPaczki = typwZalacznika;
					}
					return list;
				}
				#endregion
				#region GLS DE
				case MetodaEksportuEnum.GlsDe:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoGlsDeUstawienia>();
					// Print settings come from a named file through the bazaUstawien argument, not
					// through the stored _bazaUstawien.
					var ustawieniaWydruku = bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
					var list = SubiektNexoDoGlsDe.Get(_dokument, ustawienia, (KontoGlsDe)konto, ustawieniaWydruku);
					// The first parcel is kept before the overwrite because its references and
					// notes are copied to the rebuilt parcels below.
					var paczka = list.Paczki?.FirstOrDefault();
					list.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					foreach (PaczkaGlsDe p in list.Paczki)
					{
						// Without a first parcel, each parcel gets a new empty list and an empty
						// string. With one, every parcel is given the same Referencje list object,
						// not a copy.
						p.Referencje = paczka?.Referencje ?? new List<string>();
						p.Uwagi = paczka?.Uwagi ?? string.Empty;
					}

					return list;
				}
				#endregion
				#region SWIAT PRZESYLEK
				// Both variants share one path. The converter receives metoda so it can tell them
				// apart.
				case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
				case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoSwiatPrzesylekUstawienia>();
					var list = SubiektNexoDoSwiatPrzesylek.Konwertuj(_dokument, ustawienia, metoda, (KontoSwiatPrzesylek)konto);
					list.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					return list;
				}
				#endregion

				// Any other method fails with a message that names the unsupported method.
				default: throw new NotImplementedException($"Brak obsługi metody: {metoda}");
			}
		}

		public Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
		{
			throw new NotImplementedException();
		}

		public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
		{
			throw new NotImplementedException();
		}

		public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy)
		{
			throw new NotImplementedException();
		}

		public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
		{
			throw new NotImplementedException();
		}

		public Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
		{
			throw new NotImplementedException();
		}

		public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
		{
			throw new NotImplementedException();
		}

		public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
		{
			throw new NotImplementedException();
		}

		public ListGls GetListGls(AdresGls adresNadawcy)
		{
			throw new NotImplementedException();
		}

		public ListRhenus GetListRhenus()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Follows the common decode, convert and overwrite steps. Unlike GetList, it copies no
		/// first-parcel values back after the overwrite.
		/// </summary>
		public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
		{
			var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoDhl24Ustawienia>();
			var list = SubiektNexoDoDhl24.Konwertuj(_dokument, ustawienia, konto);
			list.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
			return list;
		}

		public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
		{
			throw new NotImplementedException();
		}

		public ListGlsCz GetListGlsCz(KontoGlsCz konto)
		{
			throw new NotImplementedException();
		}

		public ListOmnisell GetListOmnisell(KontoOmnisell konto)
		{
			throw new NotImplementedException();
		}

		public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
		{
			throw new NotImplementedException();
		}

		public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
		{
			throw new NotImplementedException();
		}

		public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
		{
			// Each GEIS variant has its own settings type and converter, and both receive metoda.
			// The overwrite is applied to either result.
			switch (metoda)
			{
				case MetodaEksportuEnum.Geis:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoGeisUstawienia>();
					var lista = SubiektNexoDoGeis.Konwetuj(_dokument, ustawienia, konto, metoda);
					lista.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					return lista;
				}
				case MetodaEksportuEnum.GeisCargo:
				{
					var ustawienia = _ustawienie.Dekoduj<SubiektNexoDoGeisCargoUstawienia>();
					var lista = SubiektNexoDoGeisCargo.Konwetuj(_dokument, ustawienia, konto, metoda);
					lista.NadpiszPaczkiOpakowaniami(_opakowania, _mapowania);
					return lista;
				}
				// Any method other than the two GEIS variants fails with its name in the message.
				default: throw new NotImplementedException($"Nie można utworzyć listu GEIS z Subiekta nexo dla metody: {metoda}");
			}
		}

		public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
		{
			throw new NotImplementedException();
		}

		public string GetDaneDoWyboruMetody()
		{
			return _dokument.GetDaneDoWyboruMetody();
		}

		public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
		{
			// A new checker is created on every call. It evaluates the accounts for the method
			// against the stored settings base and the wrapped document, and its list of strings
			// is returned unchanged.
			var sprawdzacz = new AtrybutyWarunkoweSubiektNexoService();
			return sprawdzacz.WybierzKontaDlaMetody(metoda, _bazaUstawien, _dokument);
		}

		public string GetIdKontaAllegro()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the wrapped instance itself, so changes made through it, such as SetNadanie, are
		/// seen by this wrapper's later calls.
		/// </summary>
		public DokumentSubiektNexo GetDokument()
		{
			return _dokument;
		}
	}
}
