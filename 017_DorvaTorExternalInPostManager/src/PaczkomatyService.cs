/*
 * Wraps the parcel-locker API for one account: creating parcels, fetching single or bulk labels,
 * and fetching a manifest. Each call returns a status object instead of throwing on carrier
 * errors. Every public call forces TLS, builds its request with the account's email and password,
 * and passes it to a per-call service object bound to the static URL. File-producing calls get a
 * local file path back and read its bytes into a ZwroconaEtykieta marked as PDF. After the
 * argument checks, failures become Blad with a message, and all calls except the manifest also log
 * the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.InPost.Manager.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.External.InPost.Manager.API;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.External.InPost.Manager
{
    public class PaczkomatyService
    {
        /// <summary>
        /// Account credentials and Id, read on every call and never replaced after construction.
        /// </summary>
        private KontoPaczkomaty _konto;


        public PaczkomatyService(KontoPaczkomaty konto) 
        {
           
            _konto = konto;
        }

        /// <summary>
        /// Registers the parcel with the carrier. The list passed in is changed only on success,
        /// apart from GuidKonta. Carrier-side errors and exceptions give Blad.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPaczkomat list, MetodaEksportuEnum metoda)
        {
            WymusTls();
            var odp = new StanPrzygotowaniaListu();
            // Set before the request is sent, so it stays set even when the call fails.
            list.GuidKonta = _konto.Id;

            // Created outside the try so the catch can still record LastRequest and LastResponse.
            // The converter also runs outside it, so its exceptions reach the caller.
            var service = new CreateParcelService(URL);
            var request = ListPaczkomatyKonwerter.GetRequest(list);

            try
            {
                var res = service.CreateParcel(request, _konto.Email, _konto.Haslo);



                // Success needs both error fields blank and a non-blank packcode. A reply with a
                // packcode and an error key counts as failure.
                if (string.IsNullOrWhiteSpace(res.errorDesc) && string.IsNullOrWhiteSpace(res.errorKey) &&
                    !string.IsNullOrWhiteSpace(res.packcode))
                {
                    list.SetNadanie(res.packcode, DateTime.Now);
                    list.KodNadania = res.customerdeliveringcode;
                    list.MetodaEksportu = metoda;
                    odp.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    // Read from the list after SetNadanie has stored the packcode and date.
                    odp.NumerListu = list.NumerListu;
                    odp.IdListuOperator = res.customerdeliveringcode;
                    odp.ZapiszRequestResponse(service.LastRequest, service.LastResponse);
                }
                else
                {
                    odp.Status = StatusPrzygotowaniaListu.Blad;
                    odp.NumerListu = string.Empty;
                    odp.IdListuOperator = string.Empty;
                    odp.ZapiszRequestResponse(service.LastRequest, service.LastResponse);
                    // Combines key and description, e.g. key X and description Y give "X: Y". With
                    // both blank, only ": " is added.
                    odp.Bledy.Add(res.errorKey + ": " + res.errorDesc);

                }
            }
            catch (Exception e)
            {

                Loger.Instance.ZalogujBlad(e);
                odp.Bledy.Add(e.Message);
                odp.ZapiszRequestResponse(service.LastRequest, service.LastResponse);

                odp.Status = StatusPrzygotowaniaListu.Blad;
            }



            return odp;
        }



        public StanOdpowiedziPobraniaPliku PobierzPojedynczeEtykiety(string numerListu,
            FormatEtykietyPaczkomat format)
        {
            // Whitespace-only numbers are rejected too, before TLS setup or any request.
            if (string.IsNullOrWhiteSpace(numerListu))
                throw new ArgumentNullException("numerListu");

            WymusTls();
            var odpowiedz = new StanOdpowiedziPobraniaPliku();
            var request = new GetStickerRequest();
            request.email = _konto.Email;
            request.haslo = _konto.Haslo;
            // The enum member name is sent as the label type.
            request.labelType = format.ToString();
            request.packcode = numerListu;

            try
            {
                var service = new GetStickerService(URL);


                var odp = service.GetSticker(request);

                // Request and reply are serialized only when GetSticker returns, so an exception
                // leaves both unset.
                odpowiedz.Request = Serializacja.SerializeObjectToString(request);
                odpowiedz.Response = Serializacja.SerializeObjectToString(odp);

                if (!string.IsNullOrWhiteSpace(odp?.PlikEtykiety))
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedz.Plik = new ZwroconaEtykieta();
                    odpowiedz.Plik.NumerPaczki = numerListu;
                    // PlikEtykiety is a path on the local disk. A failing read ends in the catch
                    // and gives Blad.
                    odpowiedz.Plik.Zawartosc = System.IO.File.ReadAllBytes(odp.PlikEtykiety);
                    odpowiedz.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else if (odp != null)
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add(odp.ErrorKey + ": " + odp.ErrorDesc);
                }
                else
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    // Covers GetSticker returning null without throwing.
                    odpowiedz.Bledy.Add("Nieznany błąd");
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(e.Message);
            }

            return odpowiedz;
        }





        public StanOdpowiedziPobraniaPliku PobierzEtykietyZbiorczo(List<string> listyDoWydruku,
            FormatEtykietyPaczkomat format)
        {
            // TLS is set before validation, so an empty list still changes the protocol setting
            // before the exception.
            WymusTls();
            var odpowiedz = new StanOdpowiedziPobraniaPliku();
            if (listyDoWydruku == null || !listyDoWydruku.Any())
                throw new ArgumentException("Brak podanych listów do wydurku", "listyDoWydruku");

            var request = new GetStickerRequest();
            request.email = _konto.Email;
            request.haslo = _konto.Haslo;
            request.labelType = format.ToString();
            request.packcode = string.Empty;
            // Bulk requests send the codes in packcodes and leave the single packcode empty.
            request.packcodes = listyDoWydruku.ToArray();
            var service = new GetStickerService(URL);
            // Serialized before the call, so the request is kept even when the call throws.
            odpowiedz.Request = Serializacja.SerializeObjectToString(request);


            try
            {
                var odp = service.GetStickers(request);
                // A null reply makes this line throw and the catch sets Blad, so the checks below
                // only ever see a non-null object.
                odpowiedz.Response = odp.ToString();

                if (!string.IsNullOrWhiteSpace(odp?.PlikEtykiety))
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedz.Plik = new ZwroconaEtykieta();
                    odpowiedz.Plik.Zawartosc = System.IO.File.ReadAllBytes(odp.PlikEtykiety);
                    odpowiedz.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else if (odp != null)
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add(odp.ErrorKey + ": " + odp.ErrorDesc);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(e.Message);
            }

            return odpowiedz;
        }

        public StanOdpowiedziPobraniaPliku PobierzManifest(List<string> numeryLp)
        {
            WymusTls();
            if (numeryLp == null || !numeryLp.Any())
                throw new ArgumentException("Brak podanych numerów listów", "numeryLp");
            var odpowiedz = new StanOdpowiedziPobraniaPliku();
            var request = new GetConfirmPrintOutRequest();
            request.Email = _konto.Email;
            request.Haslo = _konto.Haslo;
            request.PackCodes = numeryLp;
            // Every manifest call sets TestPrintOut, and no parameter changes it.
            request.TestPrintOut = true;
            odpowiedz.Request = Serializacja.SerializeObjectToString(request);
            var service = new GetConfirmPrintOutService(URL);

            try
            {
                var odp = service.Get(request);
                // A null reply sets neither status nor error, so Status keeps the value a new
                // StanOdpowiedziPobraniaPliku starts with.
                if (!string.IsNullOrWhiteSpace(odp?.SciezkaDoPliku))
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedz.Plik = new ZwroconaEtykieta();
                    odpowiedz.Plik.Zawartosc = System.IO.File.ReadAllBytes(odp.SciezkaDoPliku);
                    odpowiedz.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else if (odp != null)
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add(odp.ErrorKey + ": " + odp.ErrorDes);
                }
            }
            catch (Exception)
            {
                // Unlike in the label methods, the exception is not logged and an empty message is
                // added.
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add("");
            }

            return odpowiedz;
        }


        private void WymusTls()
        {
            UstawwProtokol.WszystkieTls();
        }


        /// <summary>
        /// Public and static, so PaczkomatyTrackingService shares it. Each service appends its
        /// method name after do=.
        /// </summary>
        public static string URL = "https://api.paczkomaty.pl/?do=";


    }


   
}
