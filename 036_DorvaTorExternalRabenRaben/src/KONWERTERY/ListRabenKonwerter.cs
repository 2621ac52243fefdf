/*
 * Builds the request objects and business document headers that are sent to the carrier's TMS API.
 * It covers three requests: a shipment transport instruction built from a ListRaben, a request for
 * a PDF label or waybill, and a shipment status query. UtworzRequest wraps one instruction whose
 * single shipment is put together by private helpers. These helpers map the parties, notes,
 * planned pickup and delivery windows, service terms and one goods line per sub-parcel. All
 * methods are static and share no state, and each call stamps DateTime.Now into what it creates.
 * Invalid package or pallet-return combinations and unmapped enum values raise a plain Exception,
 * which stops the request from being built.
 */
using DorvaTor.External.Raben.Raben.TmsApi;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Raben.Raben.KONWERTERY
{
	public class ListRabenKonwerter
	{
		/// <summary>
		/// Header for a shipment instruction. The sender carries the account's payer identifier and
		/// the receiver carries its PodmiotOdbierajacy value; both are copied from KontoRaben as
		/// they are.
		/// </summary>
		internal static StandardBusinessDocumentHeader UtworzHeaderListu(ListRaben list, KontoRaben konto)
		{
			StandardBusinessDocumentHeader naglowek = new StandardBusinessDocumentHeader();
			naglowek.HeaderVersion = "1";
			naglowek.Sender = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.IdentyfikatorPlatnika} }
			};

			naglowek.Receiver = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.PodmiotOdbierajacy} }
			};

			naglowek.DocumentIdentification = new DocumentIdentification()
			{
				Standard = "GS1",
				TypeVersion = "3.2",
				InstanceIdentifier = "100002",
				Type = "100002",
				CreationDateAndTime = DateTime.Now
			};

			// Unlike the print header, this one carries four scope entries. The fileType entry is
			// the ToString text of list.RodzajPrzesylki, and the department entry is
			// konto.OddzialRaben.
			naglowek.BusinessScope = new Scope[]
			{
				new Scope() {InstanceIdentifier="90000050", Type="EDIcustomerNumber" },
				new Scope() {InstanceIdentifier = list.RodzajPrzesylki.ToString(), Type = "fileType" },
				new Scope() {Type="department", InstanceIdentifier = konto.OddzialRaben},
				new Scope() {Type="application", InstanceIdentifier="INT"}
			};

			return naglowek;
		}

		/// <summary>
		/// Header paired with the print request built by UtworzRequestWydruk. It has the same
		/// sender, receiver and GS1 identification as the shipment header, but the document Type is
		/// the text "Transport Instruction" and no BusinessScope is set.
		/// </summary>
		internal static StandardBusinessDocumentHeader UtworzHeaderWydruk(KontoRaben konto)
		{
			StandardBusinessDocumentHeader naglowek = new StandardBusinessDocumentHeader();
			naglowek.HeaderVersion = "1";
			naglowek.Sender = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.IdentyfikatorPlatnika} }
			};

			naglowek.Receiver = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.PodmiotOdbierajacy} }
			};

			naglowek.DocumentIdentification = new DocumentIdentification()
			{
				Standard = "GS1",
				TypeVersion = "3.2",
				InstanceIdentifier = "100002",
				Type = "Transport Instruction",
				CreationDateAndTime = DateTime.Now
			};

			return naglowek;
		}

		/// <summary>
		/// Returns a one-element array holding the whole shipment. idKomunikatu comes from the
		/// caller and becomes the instruction identification as it is, so choosing a unique value
		/// is left to the caller.
		/// </summary>
		public static TransportInstructionType[] UtworzRequest(ListRaben list, KontoRaben konto, string idKomunikatu)
		{
			TransportInstructionType instrukcja = new TransportInstructionType();
			instrukcja.creationDateTime = DateTime.Now;
			instrukcja.documentStatusCode = DocumentStatusEnumerationType.ORIGINAL;
			instrukcja.documentActionCode = DocumentActionEnumerationType.ADD_OR_REFRESH;
			// Under the XmlSerializer convention the enum value is written out only when its
			// Specified flag is true, so without this line the action code would be left out.
			instrukcja.documentActionCodeSpecified = true;
			instrukcja.transportInstructionFunction = TransportInstructionFunctionEnumerationType.SHIPMENT;


			// The payer's identifier is sent as a "searchname" party identification of the buyer,
			// the same form used by the print and status requests.
			instrukcja.transportInstructionIdentification = new DocumentReferenceType() { entityIdentification = idKomunikatu };
            instrukcja.logisticServicesBuyer = new TransactionalPartyType();
            instrukcja.logisticServicesBuyer.additionalPartyIdentification = new[] {
				new AdditionalPartyIdentificationType() { additionalPartyIdentificationTypeCode = "searchname", Value = konto.IdentyfikatorPlatnika }
			};
            instrukcja.transportInstructionShipment = GetTransportInstructionShipmentType(list);
            return new[] { instrukcja };
		}

		/// <summary>
		/// Produces exactly one shipment. Each party role (shipper, shipFrom, receiver, shipTo) is
		/// filled only when its ListRaben address is non-null and CzyPusty returns false; otherwise
		/// that role stays null.
		/// </summary>
		private static TransportInstructionShipmentType[] GetTransportInstructionShipmentType(ListRaben list)
		{
			TransportInstructionShipmentType przesylka = new TransportInstructionShipmentType();

            przesylka.additionalShipmentIdentification = new AdditionalShipmentIdentificationType[] {
                new AdditionalShipmentIdentificationType() { additionalShipmentIdentificationTypeCode ="refopd", Value = list.ReferencjaPrzesylkii }
            };

			przesylka.note = GetDescription500Type(list);

			if(list.Nadawca != null && !list.Nadawca.CzyPusty())
				przesylka.shipper = PartnerRabenKonwerter.TransportIntstructionRole(list.Nadawca);

            if (list.AdresZaladunku != null && !list.AdresZaladunku.CzyPusty())
				przesylka.shipFrom = PartnerRabenKonwerter.TransportIntstructionRole(list.AdresZaladunku);

            if (list.Odbiorca != null && !list.Odbiorca.CzyPusty())
				przesylka.receiver = PartnerRabenKonwerter.TransportIntstructionRole(list.Odbiorca);

            if (list.AdresRozladunku != null && !list.AdresRozladunku.CzyPusty())
				przesylka.shipTo = PartnerRabenKonwerter.TransportIntstructionRole(list.AdresRozladunku);



			przesylka.transportInstructionTerms = GetWarunkiPrzewozu(list);
            // Each planned window becomes null when both of its dates are DateTime.MinValue, so an
            // unset window is left out of the shipment.
            przesylka.plannedDespatch = GetPlanowaneDaty(list.PlanowanePodjecieStart, list.PlanowanePodjecieKoniec);
            przesylka.plannedDelivery = GetPlanowaneDaty(list.PlanowaneDoreczenieStart, list.PlanowaneDoreczenieKoniec);

			// GetLinieTowarowe can throw on invalid package counts; when it does, no shipment is
			// returned.
			przesylka.transportInstructionShipmentItem = GetLinieTowarowe(list);

			// Delivery terms are attached only when Incoterms contains a non-whitespace character,
			// and the text is passed through without being checked.
			if (!string.IsNullOrWhiteSpace(list.Incoterms))
			{ 
				przesylka.deliveryTerms = new DeliveryTermsType();
				przesylka.deliveryTerms.incotermsCode = new IncotermsCodeType() {  Value = list.Incoterms };
			}



			return new[] { przesylka };
		}

		/// <summary>
		/// Returns null only when both ends are MinValue. If just one end is set, the other is
		/// still sent as MinValue with its Specified flag true, and its time comes out as
		/// "00:00:00". Times use the 24-hour HH:mm:ss format from each DateTime.
		/// </summary>
		private static LogisticEventType GetPlanowaneDaty(DateTime poczatek, DateTime koniec)
		{
			if (poczatek == DateTime.MinValue && koniec == DateTime.MinValue)
				return null;

			return new LogisticEventType() {
				logisticEventPeriod = new DateTimeRangeType() {
					beginDate = poczatek,
					beginDateSpecified =true,
					beginTime = $"{poczatek:HH:mm:ss}",
					beginTimeSpecified = true,
					endDate = koniec,
					endDateSpecified = true,
					endTime = $"{koniec:HH:mm:ss}",
					endTimeSpecified = true,
				}
			};
		}

		/// <summary>
		/// Builds the shipment notes in a fixed order of codes: INF, FAK, WVA, NWZ, PHP, SEC, HMD,
		/// CPU, CPL. Each text field that is not blank is passed to NoteFactory.Rozdziel under its
		/// code and can give several notes. When nothing applies, the result is an empty array, not
		/// null.
		/// </summary>
		private static Description500Type[] GetDescription500Type(ListRaben list)
		{
			List<Description500Type> notatki = new List<Description500Type>();

            if (!string.IsNullOrWhiteSpace(list.InstrukcjaTransportu))
            {
				notatki.AddRange(NoteFactory.Rozdziel("INF", list.InstrukcjaTransportu));
			}

			if (!string.IsNullOrWhiteSpace(list.NumerFaktury))
			{
				notatki.AddRange(NoteFactory.Rozdziel("FAK", list.NumerFaktury));
			}

			if(!string.IsNullOrWhiteSpace(list.InstrukcjePodjecia))
			{
				notatki.AddRange(NoteFactory.Rozdziel("WVA", list.InstrukcjePodjecia));
			}

			if(!string.IsNullOrWhiteSpace(list.NumerWZ))
				notatki.AddRange(NoteFactory.Rozdziel("NWZ", list.NumerWZ));

			if(!string.IsNullOrWhiteSpace(list.NumerZamowieniaOdbiorcy))
				notatki.AddRange(NoteFactory.Rozdziel("PHP", list.NumerZamowieniaOdbiorcy));


			if(!string.IsNullOrWhiteSpace(list.RodzajZabezpieczen))
				notatki.AddRange(NoteFactory.Rozdziel("SEC", list.RodzajZabezpieczen));

			// Adds the note "HMD"/"YES" for every HMD option other than Brak. GetWarunkiPrzewozu
			// adds the HMD service under the same condition.
			if( list.Uslugi.DoreczenieDoPrywatnejHmd != UslugaHmdRaben.Brak)
				notatki.AddRange(NoteFactory.Rozdziel("HMD", "YES"));

			// The unloading phone goes in as CPU and the loading phone as CPL, each as one note.
			// These use IsNullOrEmpty, so a phone made only of whitespace is still added.
			if(list.AdresRozladunku != null && !string.IsNullOrEmpty(list.AdresRozladunku.Telefon))
				notatki.Add(NoteFactory.UtworzPojedynczy("CPU", list.AdresRozladunku.Telefon));

			if (list.AdresZaladunku != null && !string.IsNullOrEmpty(list.AdresZaladunku.Telefon))
				notatki.Add(NoteFactory.UtworzPojedynczy("CPL", list.AdresZaladunku.Telefon));


			return notatki.ToArray();
		}

		/// <summary>
		/// Makes one goods line per entry in list.Podpaczki, numbered from 1 in list order. Each
		/// line gives its own number as its parent number, for example "1"/"1" and then "2"/"2". An
		/// empty Podpaczki gives an empty array.
		/// </summary>
		private static TransportInstructionShipmentItemType[] GetLinieTowarowe(ListRaben list)
		{
			List<TransportInstructionShipmentItemType> linie = new List<TransportInstructionShipmentItemType>();

			for(int i = 0; i < list.Podpaczki.Count; i++)
			{
				PodpaczkaRaben pp = list.Podpaczki[i];

				// WyliczObjetosc must run before Objetosc is read below. It is called on the
				// ListRaben's own PodpaczkaRaben object.
				pp.WyliczObjetosc();
				TransportInstructionShipmentItemType li = new TransportInstructionShipmentItemType();
				li.lineItemNumber = (i + 1).ToString();
				
				li.parentLineItemNumber = (i + 1).ToString() ;
				li.transportCargoCharacteristics = new TransportCargoCharacteristicsType();
				li.transportCargoCharacteristics.cargoTypeCode = new CargoTypeCodeType() {  Value = pp.TypTowaru };
				li.transportCargoCharacteristics.cargoTypeDescription = new Description200Type() {languageCode = "PL",  Value = pp.Opis };
				// Weight and volume are per-unit values multiplied by the transport unit count.
				// For example, Waga 100 with 3 units is sent as totalGrossWeight 300 KGM.
				li.transportCargoCharacteristics.totalGrossVolume = new MeasurementType() {  measurementUnitCode = "MTQ", Value = pp.Objetosc* pp.LiczbaJednostekTransportowych  };
				li.transportCargoCharacteristics.totalGrossWeight = new MeasurementType() {  measurementUnitCode = "KGM", Value = pp.Waga * pp.LiczbaJednostekTransportowych };
				// Loading length is sent twice: as pallet places under "PP", and as Dlugosc
				// divided by 100 and multiplied by the unit count under "MTR".
				li.transportCargoCharacteristics.totalLoadingLength = new[] {
					new MeasurementType() { measurementUnitCode = "PP", Value = pp.MiejscPaletowych },
					new MeasurementType() {  measurementUnitCode = "MTR", Value = (pp.Dlugosc/100)*pp.LiczbaJednostekTransportowych }
				};

				// A declared customs value is added only for a positive Wartosc. Its amount is
				// cast to float, together with the currency in WartoscWaluta.
				if(pp.Wartosc > 0)
				{
					li.transportCargoCharacteristics.declaredValueForCustoms = new AmountType()
					{
						currencyCode = pp.WartoscWaluta,
						Value = (float)pp.Wartosc
					};
				}

				// These three checks run per line before it is added, and any failure aborts the
				// whole request. A line may not have both package counts, LiczbaOpakowan is
				// refused when ROP is on, and returnable packages need ROP.
				if (pp.LiczbaOpakowan>0 && pp.LiczbaOpakowanZwrotnych > 0)
					throw new Exception("Nie można przekazywać informacji o liczbie opakowań oraz liczbie opakowań do zwrotu");

				if (pp.LiczbaOpakowan > 0 && list.Uslugi.ZwrotPaletRop)
					throw new Exception("Nie można wskazywać liczby opakowań przy włączonej usłudze zwrotu palet (ROP)");

				if (pp.LiczbaOpakowanZwrotnych > 0 && !list.Uslugi.ZwrotPaletRop)
					throw new Exception("Nie można definiować liczby opakowań zwrotnych gdy nie jest włączona usluga zwrotu palet (ROP)");

				// Without ROP the package quantity is the transport unit count. With ROP it is
				// LiczbaOpakowanZwrotnych. Both use KodOpakowania as the unit code.
				if (!list.Uslugi.ZwrotPaletRop)
				{
					li.transportCargoCharacteristics.totalPackageQuantity = new QuantityType()
					{
						measurementUnitCode = pp.KodOpakowania,
						Value = pp.LiczbaJednostekTransportowych.ToString()
					};
				}
				else
				{ 
					li.transportCargoCharacteristics.totalPackageQuantity = new QuantityType()
					{
						measurementUnitCode = pp.KodOpakowania,
						Value = pp.LiczbaOpakowanZwrotnych.ToString()
					};
				}

				// Item quantity is set only when the unit count is positive, so a line with zero
				// units has no totalItemQuantity.
				if (pp.LiczbaJednostekTransportowych>0)
				{ 
					li.transportCargoCharacteristics.totalItemQuantity = new QuantityType()
					{
						measurementUnitCode = pp.KodOpakowania,
						Value = pp.LiczbaJednostekTransportowych.ToString()
					};
				}

				// Creates one LogisticUnitType per transport unit, each with the per-unit weight
				// and Dlugosc, Szerokosc and Wysokosc divided by 100 in MTR. For example, 3 units
				// give three identical entries, and a count of 0 gives an empty array.
				List<LogisticUnitType> units = new List<LogisticUnitType>();
				for(int iUnit = 0; iUnit < pp.LiczbaJednostekTransportowych; iUnit++)
				{
					LogisticUnitType u = new LogisticUnitType();
					u.grossWeight = new MeasurementType()
					{
						measurementUnitCode="KGM",
						Value = pp.Waga
					};

					u.dimension = new DimensionType()
					{
						depth = new MeasurementType()
						{
							measurementUnitCode="MTR",
							Value = pp.Dlugosc/ 100
						},
						width = new MeasurementType()
						{
							measurementUnitCode="MTR",
							Value = pp.Szerokosc/ 100
						},
						height = new MeasurementType()
						{
							measurementUnitCode="MTR",
							Value = pp.Wysokosc/ 100
						}
					};

					units.Add(u);
				}
				li.logisticUnit = units.ToArray();

				linie.Add(li);
			}


			return linie.ToArray();
		}

		/// <summary>
		/// Service order is fixed: the ForPlanning parameter and the productType come first. After
		/// them come COD, ROD, ROP, CALL, ISMS, HMD, the FIX variant and the next-day variant, each
		/// added only when its option is on.
		/// </summary>
		private static TransportInstructionTermsType GetWarunkiPrzewozu(ListRaben list)
		{
			TransportInstructionTermsType warunki = new TransportInstructionTermsType();
			List<TransportInstructionTermsTypeLogisticService> services = new List<TransportInstructionTermsTypeLogisticService>();
			// Entries of type "parameters" come from TransportTermsFactory.GetParameters, and
			// entries of type "additional service" come from GetService. The COD, productType and
			// CALL entries are built inline because they carry extra values.
			services.Add(TransportTermsFactory.GetParameters("ForPlanning"));
			services.Add(new TransportInstructionTermsTypeLogisticService()
			{
				logisticServiceRequirementCode = new LogisticServiceRequirementCodeType()
				{
					logisticServiceTypeCode = "productType",
					Value = GetTypProduktu(list.TypProduktu)
				}
			});

			// COD is added only for a positive amount. The amount is cast to float and sent with
			// KwotaPobraniaWaluta.
			if (list.Uslugi.KwotaPobrania>0)
			{
				services.Add(new TransportInstructionTermsTypeLogisticService()
				{
					logisticServiceRequirementCode = new LogisticServiceRequirementCodeType()
					{
						logisticServiceTypeCode = "parameters",
						Value = "COD"
					},
					cashOnDeliveryAmount = new AmountType()
					{
						currencyCode = list.Uslugi.KwotaPobraniaWaluta,
						Value = (float)list.Uslugi.KwotaPobrania
					}
				});
			}

			if (list.Uslugi.ZwrotDokumentowRod)
				services.Add(TransportTermsFactory.GetParameters("ROD"));

			if (list.Uslugi.ZwrotPaletRop)
				services.Add(TransportTermsFactory.GetParameters("ROP"));

			// The CALL service carries the unloading address's phone as its conditionValue. It
			// reads list.AdresRozladunku directly, not through the null checks used for the notes.
			if (list.Uslugi.AwizacjaTelefonicznaCall)
			{
				services.Add(new TransportInstructionTermsTypeLogisticService()
				{
					logisticServiceRequirementCode = new LogisticServiceRequirementCodeType()
					{
						conditionValue = list.AdresRozladunku.Telefon,
						logisticServiceTypeCode = "additionalServices",
						Value = "CALL"
					}
				});
			}



            if (list.Uslugi.AwizacjaSmsIsms)
				services.Add(TransportTermsFactory.GetService("ISMS"));

			if (list.Uslugi.DoreczenieDoPrywatnejHmd != UslugaHmdRaben.Brak )
				services.Add(TransportTermsFactory.GetService("HMD"));


			// Maps the FIX option to the codes FIX, FIX08, FIX10 and FIX12. A value not matched by
			// any case adds nothing and does not throw, unlike the product type mapping.
			if(list.Uslugi.DoreczenieOGodzinieFix != UslugaFixRaben.Brak)
			{
				switch(list.Uslugi.DoreczenieOGodzinieFix)
				{
					case UslugaFixRaben.Fix:
						services.Add(TransportTermsFactory.GetService("FIX"));
						break;
					case UslugaFixRaben.Fix08:
						services.Add(TransportTermsFactory.GetService("FIX08"));
						break;
					case UslugaFixRaben.Fix10:
						services.Add(TransportTermsFactory.GetService("FIX10"));
						break;
					case UslugaFixRaben.Fix12:
						services.Add(TransportTermsFactory.GetService("FIX12"));
						break;
				}
			}
			// Maps the next-day option to ND08, ND10, ND12 or ND16. As with FIX, a value not
			// matched by any case is skipped quietly.
			if(list.Uslugi.NextDay != UslugaNdRaben.Brak)
			{ 
				switch(list.Uslugi.NextDay)
				{
					case UslugaNdRaben.Nd08:
						services.Add(TransportTermsFactory.GetService("ND08"));
						break;
					case UslugaNdRaben.Nd10:
						services.Add(TransportTermsFactory.GetService("ND10"));
						break;
					case UslugaNdRaben.Nd12:
						services.Add(TransportTermsFactory.GetService("ND12"));
						break;
					case UslugaNdRaben.Nd16:
						services.Add(TransportTermsFactory.GetService("ND16"));
						break;
				}
			}

			warunki.logisticService = services.ToArray();
			warunki.transportServiceCategoryType = new[]
			{
				new TransportServiceCategoryCodeType()
				{
					Value ="30"
				}
			};

			return warunki;
		}

		/// <summary>
		/// PAKIETOWA maps to PROD01 and PALETOWA to PROD02. Any other value throws, and because
		/// this runs while the terms are being built, the whole shipment request fails.
		/// </summary>
		private static string GetTypProduktu(TypProduktuRaben typ)
		{
			switch(typ)
			{
				case TypProduktuRaben.PAKIETOWA:
					return "PROD01";
				case TypProduktuRaben.PALETOWA:
					return "PROD02";
				default:
					throw new Exception($"Brak mapowania dla typu produktu: {typ}");
			}

		}

		/// <summary>
		/// Builds the PDF document request for an existing waybill. numerListu is used twice: as
		/// the request identification and as the "dosvlg" shipment identification. The payer is
		/// sent as a "searchname" content owner, and INLINE is requested as the object code.
		/// </summary>
		public static transportDocumentRequestType UtworzRequestWydruk(string numerListu, string identyfikatorPlatnika, FormatEtykietyRaben typDokumentu)
		{
			transportDocumentRequestType zapytanie = new transportDocumentRequestType();
			zapytanie.creationDateTime = DateTime.Now;
			zapytanie.documentStatusCode = DocumentStatusEnumerationType.ADDITIONAL_TRANSMISSION;
			zapytanie.documentActionCode = DocumentActionEnumerationType.GET_DOC_PDF;
			zapytanie.documentActionCodeSpecified = true;
			zapytanie.transportDocumentRequestIdentification = new EntityIdentificationType()
			{
				entityIdentification = numerListu,
				contentOwner = new PartyIdentificationType()
				{
					additionalPartyIdentification = new[] {
					new AdditionalPartyIdentificationType() { additionalPartyIdentificationTypeCode = "searchname", Value = identyfikatorPlatnika }
					}
				}
			};

			zapytanie.transportDocumentInformationCode = GetFormatWydruku(typDokumentu);
			zapytanie.transportDocumentObjectCode = TransportDocumentObjectEnumerationType.INLINE;

			zapytanie.transportDocumentRequestShipment = new TransportDocumentRequestShipmentType()
			{
				additionalShipmentIdentification = new[] {
					new AdditionalShipmentIdentificationType() { additionalShipmentIdentificationTypeCode = "dosvlg", Value = numerListu }
				}

			};

			return zapytanie;
		}

		/// <summary>
		/// Etykieta maps to LABELS, List1 to WAYBILL1 and List4 to WAYBILL4. Any other format
		/// throws before the request is returned.
		/// </summary>
		private static TransportDocumentInformationEnumerationType GetFormatWydruku(FormatEtykietyRaben format)
		{
			switch(format)
			{
				case FormatEtykietyRaben.Etykieta:
					return TransportDocumentInformationEnumerationType.LABELS;
				case FormatEtykietyRaben.List1:
					return TransportDocumentInformationEnumerationType.WAYBILL1;
				case FormatEtykietyRaben.List4:
					return TransportDocumentInformationEnumerationType.WAYBILL4;
				default:
					throw new Exception($"Brak mapowania formatu etykiety: {format}");
			}
		}

		/// <summary>
		/// Header for the status request. Its document Type is "Transport_Status_Request_Message",
		/// and it has a single EDIcustomerNumber scope entry with no fileType, department or
		/// application entries.
		/// </summary>
		internal static StandardBusinessDocumentHeader UtworzHeaderStatus(KontoRaben konto)
		{
			StandardBusinessDocumentHeader naglowek = new StandardBusinessDocumentHeader();
			naglowek.HeaderVersion = "1";
			naglowek.Sender = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.IdentyfikatorPlatnika} }
			};

			naglowek.Receiver = new[]
			{
				new Partner() {Identifier = new PartnerIdentification() {Value = konto.PodmiotOdbierajacy} }
			};

			naglowek.DocumentIdentification = new DocumentIdentification()
			{
				Standard = "GS1",
				TypeVersion = "3.2",
				InstanceIdentifier = "100002",
				Type = "Transport_Status_Request_Message",
				CreationDateAndTime = DateTime.Now
			};

			naglowek.BusinessScope = new[]
			{
				new Scope() {Type="EDIcustomerNumber", InstanceIdentifier="90000050" }
			};



			return naglowek;
		}

		/// <summary>
		/// Returns a one-element array asking for status only on one shipment, found by numerListu
		/// under "dosvlg" in the same way as in the print request.
		/// </summary>
		public static TransportStatusRequestType[] UtworzRequestStatus(KontoRaben konto, string numerListu)
		{
			TransportStatusRequestType zapytanie = new TransportStatusRequestType();
			zapytanie.creationDateTime = DateTime.Now;
			zapytanie.documentStatusCode = DocumentStatusEnumerationType.ADDITIONAL_TRANSMISSION;
			// The request identification is a new GUID on every call, so two queries for the same
			// waybill never share an identifier.
			zapytanie.transportStatusRequestIdentification = new DocumentReferenceType() { entityIdentification = Guid.NewGuid().ToString() };
			zapytanie.transportStatusInformationCode = TransportStatusInformationEnumerationType.STATUS_ONLY;
			zapytanie.transportStatusObjectCode = TransportStatusObjectEnumerationType.SHIPMENT;
			zapytanie.transportStatusRequestor = new TransactionalPartyType()
			{
				additionalPartyIdentification = new[] {
					new AdditionalPartyIdentificationType() { additionalPartyIdentificationTypeCode = "searchname", Value = konto.IdentyfikatorPlatnika }
					}
			};

			zapytanie.transportStatusRequestShipment = new TransportStatusRequestShipmentType()
			{
				additionalShipmentIdentification = new[] {
					new AdditionalShipmentIdentificationType() { additionalShipmentIdentificationTypeCode = "dosvlg", Value = numerListu }
					}
			};




			return new[] { zapytanie };
		}
	}
}
