/*
 * Downloads the current list of pickup points through RuchApiService, saves it as XML in the
 * application's main folder, then updates the stored locations in the database and returns how
 * many were downloaded.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL
{
    using System;
    using System.IO;
    using DorvaTor.External.Ruch;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.RUCH;
    using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.WYJATKI;

    public class PobieraniePlacowePwrService
    {
        private readonly KontoPWR _konto;
        private readonly Model.Baza.BazaDanychPP _bazaCore;
        private readonly ILokalizacjeRuch _lokalizacjeZBazy;

        public PobieraniePlacowePwrService(KontoPWR konto, Model.Baza.BazaDanychPP bazaCore)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _bazaCore = bazaCore ?? throw new ArgumentNullException(nameof(bazaCore));

            // The same database object also serves as the location store handed to the API client.
            _lokalizacjeZBazy = bazaCore;
        }

        public int PobierzAktualizuj()
        {
            var apiServic = new RuchApiService(_konto, _lokalizacjeZBazy);
            var lista = apiServic.GetListaPOPeROrlen();

            string nazwaPliku = "ruch_placowki.xml";
            string plikCel = Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny), nazwaPliku);
            // The file is written before the database update, so it already exists when the error
            // message below points the user at this path.
            Serializacja.SerializeObjectToFile(lista, plikCel);

            try
            {
                _bazaCore.AktualizujLokacjePwr(lista);
                return lista.Count;
            }
            catch (Exception e)
            {
                // Database failures are logged and rethrown as KomunikatZOpisemException, carrying
                // the cause, retry steps and the file path. Download or file-write errors are not
                // caught here.
                Loger.Instance.ZalogujBlad(e);
                throw new KomunikatZOpisemException("Podczas aktualizacji placówek ORLEN PACZKA w bazie wystąpił  błąd: " + e.Message,
                 string.Empty, 
                 new System.Collections.Generic.List<string> { "1. Spróbuj uruchomić pobieranie placówek jeszcze raz", "2. Jeżeli nie pomogło to użyj przycisku do kopiowania komunikatu i prześlij go do nas wraz z plikiem zawierającym placówki znajdujący się w lokalizacji: " + plikCel }, 
                 e);
            }
        }
    }
}
