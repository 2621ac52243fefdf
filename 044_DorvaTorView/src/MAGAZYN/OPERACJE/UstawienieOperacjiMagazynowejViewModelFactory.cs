 /*
  * Picks the settings editor for a warehouse operation setting by its Typ and returns it as a
  * UserControl wrapping a view model built from that setting. It returns null for a null setting
  * and for the one type that has no editor. It throws for types it does not handle. Each branch
  * casts the setting to the concrete class for its type; the notification and custom-print
  * branches also load their selectable options first.
  */
 using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System;
using System.Linq;
using System.Windows.Controls;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    class UstawienieOperacjiMagazynowejViewModelFactory
    {

        public static UserControl Get(
          UstawienieOperacjiMagazynowejBase ustawienie, 
          DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, 
          ModelSTD.WYDRUK_DEFINICJE.IDefinicjeWydrukowRepository definicjeWydrukow, 
          ModelSTD.COMMON.ENUMS.Zrodlo zrodlo)
        {
            // A missing setting gives no editor rather than an error.
            if (ustawienie == null)
                return null;

            // This operation type has nothing to configure, so no control is returned.
            if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisanego)
            {
                return null;
            }
            else if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.OtworzOknoRejestracjiStanuPozycji)
            {
                // The cast assumes Typ agrees with the object's concrete class and fails with
                // InvalidCastException if it does not.
                return new UstawieniaOperacjiRejestracjiStanuPozycjiView(new UstawieniaOperacjiRejestracjiStanuPozycjiViewModel((UstawieniaOperacjiRejestracjiStanuPozycji)ustawienie));
            }
            else if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.WyslijPowiadomienie)
            {
                // Loads the notification configurations for source documents that are triggered by
                // warehouse operations; they become the choices offered in the view model.
                var pobieranieInfoOKonf = new Model.POWIADOMIENIA.PobieranieInfoOKonfiguracjach(bazaUstawien);
                return new UstawieniaOperacjiWyslaniaPowiadomieniaView(new UstawieniaOperacjiWyslaniaPowiadomieniaViewModel((UstawieniaOperacjiWyslaniaPowiadomienia)ustawienie, pobieranieInfoOKonf.Pobierz(ModelSTD.COMMON.ENUMS.RodzajObiektu.DokumentZrodlowy, ModelSTD.POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa)));
            }
            else if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.WydrukWlasny)
            {
                // Takes the Dokument print definitions for the given zrodlo and keeps only
                // IdRaportu and Nazwa for each one.
                var wydruki = definicjeWydrukow.GetDefinicjeWydrukow(ModelSTD.WYDRUK_DEFINICJE.ENUMS.RodzajDefinicjiWydruku.Dokument, zrodlo).Select(x => new ModelSTD.WYDRUK_DEFINICJE.MODEL.ReferencjaDefinicjiWydruku() { IdRaportu = x.IdRaportu, Nazwa = x.Nazwa }).ToList();
                return new UstawieniaOperacjiWydrukuView(new UstawieniaOperacjiWydrukuViewModel((UstawieniaOperacjiWydruku)ustawienie, wydruki));
            }
            else if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.RejestracjaListyMagazynowej)
            {
                return new UstawieniaOperacjiZapisaniaListyMagazynowejView(new UstawieniaOperacjiZapisaniaListyMagazynowejViewModel((UstawieniaOperacjiZapisaniaListyMagazynowej)ustawienie));
            }
            else if (ustawienie.Typ == ModelSTD.MAGAZYN.ENUMS.TypOperacjiMagazynowej.WydrukListyMagazynowej)
            {
                return new UstawieniaOperacjiWydrukuListyMagazynowejView(new UstawieniaOperacjiWydrukuListyMagazynowejViewModel((UstawieniaOperacjiWydrukuListyMagazynowej)ustawienie));
            }
            // Any Typ not listed above throws, with the type shown in the message.
            throw new NotImplementedException(string.Format("Brak obsługi generowania widoku dla ustawienia typu: {0}", ustawienie.Typ));
        }
    }
}
