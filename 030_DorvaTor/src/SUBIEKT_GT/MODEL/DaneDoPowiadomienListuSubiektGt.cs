/*
 * Supplies the text for notification placeholders for one shipment, using a shipment history
 * record and the source document it belongs to. The constructor hands both objects in once, and
 * they are kept in private properties that raise PropertyChanged when a different instance is set.
 * GetParametrDoPowiaomienia turns a placeholder token into a string, and GetDaneZrodla packs the
 * same two objects into a DaneObiektuZrodlowego. Most members use both objects without a null
 * check.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
	[Serializable]
	public class DaneDoPowiadomienListuSubiektGt : IDaneDoPowiadomien, INotifyPropertyChanged
	{
		private RekordHistorii _rekordNadania;

		private DokumentSubiektGT _dokumentZrodlowy;

		/// <summary>
		/// Assigns through the private properties, so their equality check and PropertyChanged run
		/// here too, although no handler can be attached yet. Neither argument is checked for null.
		/// </summary>
		public DaneDoPowiadomienListuSubiektGt(DokumentSubiektGT dokument, RekordHistorii nadanie)
		{
			_dokument = dokument;
			_nadanie = nadanie;
		}

		/// <summary>
		/// Marked NonSerialized, so attached handlers are left out when the object is serialized,
		/// and the event is null after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private RekordHistorii _nadanie
		{
			get
			{
				return _rekordNadania;
			}
			set
			{
				if (object.Equals(_rekordNadania, value))
				{
					return;
				}
				_rekordNadania = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(_nadanie)));
			}
		}

		private DokumentSubiektGT _dokument
		{
			get
			{
				return _dokumentZrodlowy;
			}
			set
			{
				if (object.Equals(_dokumentZrodlowy, value))
				{
					return;
				}
				_dokumentZrodlowy = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(_dokument)));
			}
		}

		/// <summary>
		/// Matches the token exactly, brackets and letter case included, and any unknown token
		/// yields an empty string. Only the last two cases tolerate a null record, returning "0" or
		/// an empty string; the others throw NullReferenceException.
		/// </summary>
		public string GetParametrDoPowiaomienia(string nazwaParametru)
		{
			switch (nazwaParametru)
			{
				case "[$#LIST_NUMER_LISTU#$]":
					return _nadanie.NumerListu;
				case "[$#LIST_DATA_WYDANIA#$]":
					// Both dates use the fixed pattern yyyy-MM-dd: a four-digit year, then a
					// two-digit month and day, joined by hyphens.
					return _nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
				case "[$#LIST_DATA_EKSPORTU#$]":
					return _nadanie.DataEksportu.ToString("yyyy-MM-dd");
				case "[$#LIST_NAZWA_ODBIORCY#$]":
					return _nadanie.NazwaOdbiorcy;
				case "[$#LIST_KRAJ_ODBIORCY#$]":
					return _nadanie.KodKrajuOdbiorcy;
				case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
					return _nadanie.KodPocztowyOdbiorcy;
				case "[$#LIST_MIASTO_ODBIORCY#$]":
					return _nadanie.MiastoOdbiorcy;
				case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
					return StringUtils.GetUlicaZNumerem(_nadanie.UlicaOdbiorcy, _nadanie.NumerDomuOdbiorcy, _nadanie.NumerLokaluOdbiorcy);
				case "[$#LIST_EMAIL_ODBIORCY#$]":
					return _nadanie.EmailOdbiorcy;
				case "[$#LIST_METODA_EKSPORTU#$]":
					return MetodyEksportu.Instance.GetMetoda(_nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
				case "[$#DOKUMENT_NR_DOKUMENTU#$]":
					return _dokument.NumerPelny;
				case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]":
					return _dokument.NumerKoncowy;
				case "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]":
					return _dokument.NumerZrodlowy;
				case "[$#LIST_LINK_SLEDZENIA#$]":
					return _nadanie.GetLinkTrackingu();
				case "[$#LIST_LICZBA_PODPACZEK#$]":
					return _nadanie.LiczbaPaczek.ToString();
				case "[$#LIST_KWOTA_POBRANIA#$]":
					// Invariant culture keeps a dot as the decimal separator, so an amount of 12.5
					// gives "12.5" whatever the machine's regional settings.
					return _nadanie?.KwotaPobrania.ToString(CultureInfo.InvariantCulture) ?? "0";
				case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]":
					return _nadanie?.AdresPunktuOdbioru ?? String.Empty;
				default:
					return "";
			}
		}

		/// <summary>
		/// Builds a new snapshot on every call. Rodzaj is always DokumentZrodlowy, and IdObiektu is
		/// the record's ID as text.
		/// </summary>
		public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
		{
			return new DaneObiektuZrodlowego
			{
				MetodaEksportu = _nadanie.MetodaEksportu,
				KwotaPobrania = _nadanie.KwotaPobrania,
				IdObiektu = _nadanie.ID.ToString(),
				Rodzaj = RodzajObiektu.DokumentZrodlowy,
				Numer = _nadanie.NumerListu,
				Pochodzenie = _dokument.GetZrodlo(),
				AdresPunktuOdbioru = _nadanie.AdresPunktuOdbioru,
				KodKrajuOdbiorcy = _nadanie.KodKrajuOdbiorcy
			};
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
