/*
 * Processes requests for both socket paths. Each request is a JSON envelope whose type selects a
 * handler and whose parameters are a JSON string deserialized a second time. The handlers either
 * fulfil an order through RealizacjaZamowieniaService or print a document to a PDF file through
 * Sfera, and they answer with a serialized OdpowiedzSocketa. No exception leaves Przetworz; each
 * comes back as a failure response carrying its message.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET;
using System;
using Loger = DorvaTor.ModelSTD.LOGER.Loger;
using IO = System.IO;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    public class SferaSerwerService : IPrzetwarzanieZadania
    {
        private readonly SUBIEKT_GT.SubiektGTService _subiekt;

        private readonly SUBIEKT_GT.SFERA.SferaGtService _sfera;

        private readonly IBazaUstawien _bazaUstawien;

        private readonly UstawieniaRealizacjiZamowieniaSubiektGt _ustawieniaRealizacjiZamowienia;

        public SferaSerwerService(
            SUBIEKT_GT.SubiektGTService subiekt,
            SUBIEKT_GT.SFERA.SferaGtService sfera,
            IBazaUstawien bazaUstawien)
        {
            _subiekt = subiekt ?? throw new ArgumentNullException(nameof(subiekt));
            _sfera = sfera ?? throw new ArgumentNullException(nameof(sfera));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));

            // Fulfilment settings of the current profile are loaded once here, and four of their
            // flags are forced to false on the loaded object, so every request shares these
            // values.
            _ustawieniaRealizacjiZamowienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaRealizacjiZamowieniaSubiektGt>(RodzajUstawienia.SubiektGtRealizacjaZamowienia);
            _ustawieniaRealizacjiZamowienia.DrukujDokumentKoncowy = false;
            _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu = false;
            _ustawieniaRealizacjiZamowienia.WysylajWystawionyNaEmail = false;
            _ustawieniaRealizacjiZamowienia.CzyWyswietlacDokumentPrzyBledzie = false;
        }

        public string Przetworz(string zadanieJson)
        {
            try
            {
                // The input "null" deserializes to null and the switch then throws. Like an
                // unknown type, it becomes a failure response below.
                ZadanieDoSocketa zadanie = JsonConvert.DeserializeObject<ZadanieDoSocketa>(zadanieJson);

                switch (zadanie.RodzajZadania)
                {
                    case RodzajZadania.RealizujZamowienie:
                        return UruchomRealizacje(zadanie.ParametryZadania);

                    case RodzajZadania.ZapiszDokumentDoPliku:
                        return UruchomWydrukDoPliku(zadanie.ParametryZadania);

                    default:
                        throw new Exception($"Brak mechanizmu obslugi żądań typu: {zadanie.RodzajZadania}");
                }
            }
            catch (Exception ex)
            {
                // Failure responses built here leave Rodzaj unset, unlike the fulfilment handler's
                // own error reply.
                return JsonConvert.SerializeObject(new OdpowiedzSocketa() { CzySukces = false, Wiadomosc = ex.Message });
            }
        }

        private string UruchomWydrukDoPliku(string parametryJson)
        {
            ZadanieZapisaniaDokumentu parametry = JsonConvert.DeserializeObject<ZadanieZapisaniaDokumentu>(parametryJson);

            InfoODokumencieSubiektGt info = _subiekt.PobierzDaneDokumentu(parametry.IdDokumentu);

            if (info == null)
            {
                throw new Exception($"Nie znaleziono dokumentu o id {parametry.IdDokumentu} w bazie Subiekta GT.");
            }

            // For id 42 the file is named dokument_42_, then the timestamp text, then .pdf, in the
            // print output directory, and its full path is returned in ZwracanyObiekt.
            string nazwaPliku = IO.Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), $"dokument_{parametry.IdDokumentu}_{DateTimeUtilsStd.GetBezPrzerw()}.pdf");

            if (_sfera.UruchomWydrukDokumentuDoPliku(parametry.IdDokumentu, info.NumerPelny, nazwaPliku))
            {
                return JsonConvert.SerializeObject(new OdpowiedzSocketa()
                {
                    CzySukces = true,
                    Rodzaj = RodzajZadania.ZapiszDokumentDoPliku,
                    Wiadomosc = $"Zapisano plik",
                    ZwracanyObiekt = nazwaPliku
                });
            }

            // A false result from Sfera becomes an exception, which Przetworz answers as a
            // failure.
            throw new Exception($"Nie udało się zapisać wydruku dokumentu: {parametry.IdDokumentu}");
        }

        private string UruchomRealizacje(string parametryJson)
        {
            // Parsing sits outside the inner try, so bad parameters are answered by Przetworz
            // without Rodzaj.
            ZadanieRealizacjiZamowienia parametry = JsonConvert.DeserializeObject<ZadanieRealizacjiZamowienia>(parametryJson);

            // A new fulfilment service is built for each request around the shared Subiekt, Sfera
            // and settings objects.
            RealizacjaZamowieniaService serwisRealizacji = new RealizacjaZamowieniaService(_subiekt, _sfera, _ustawieniaRealizacjiZamowienia);

            System.Collections.Generic.List<ZapisanyDokumentSubiektGt> zapisaneDokumenty = null;
            try
            {
                zapisaneDokumenty = serwisRealizacji.RealizujZamowienie(parametry.IdZamowienia);
            }
            catch (Exception exception)
            {
                Loger.Instance.ZalogujBlad(exception);
                var odpowiedz = new OdpowiedzSocketa();
                odpowiedz.CzySukces = false;
                odpowiedz.Wiadomosc = exception.Message;

                // The inner message is appended after a semicolon, for example "A; B".
                if (exception.InnerException != null)
                {
                    odpowiedz.Wiadomosc += "; " + exception.InnerException.Message;
                }

                // No documents exist on failure, so ZwracanyObiekt holds the JSON text null.
                odpowiedz.ZwracanyObiekt = JsonConvert.SerializeObject(zapisaneDokumenty);
                odpowiedz.Rodzaj = RodzajZadania.RealizujZamowienie;

                return JsonConvert.SerializeObject(odpowiedz);
            }

            // ZwracanyObiekt is JSON nested as a string, so the client decodes it twice.
            return JsonConvert.SerializeObject(new OdpowiedzSocketa()
            {
                CzySukces = true,
                Wiadomosc = $"Utworzono dokumentów: {zapisaneDokumenty.Count}",
                ZwracanyObiekt = JsonConvert.SerializeObject(zapisaneDokumenty),
                Rodzaj = RodzajZadania.RealizujZamowienie
            });
        }
    }
}
