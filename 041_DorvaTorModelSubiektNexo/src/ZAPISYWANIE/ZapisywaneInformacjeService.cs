/*
 * Writes a configured set of values into custom fields of one document. For each
 * ZapisywanaInformacja in the settings, Zapisz picks the first custom field that fits the document
 * symbol and checks that the target object can supply that field's type. It then formats the value
 * as text and passes it to IZapisywanieInformacjiDoPolanexo. Problems never stop the loop: they
 * are added to Bledy and flagged in CzyBylyBledy, which callers read after the call.
 */
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    public class ZapisywaneInformacjeService
    {
        private ZapisywaneInformacjeUstawienia _ustawienia;
        private IZapisywanieInformacjiDoPolanexo _subiekt;

        public ZapisywaneInformacjeService(ZapisywaneInformacjeUstawienia ustawienia , IZapisywanieInformacjiDoPolanexo subiekt)
        {
            _ustawienia = ustawienia;
            _subiekt = subiekt;
            this.Bledy = new List<string>();
        }


        /// <summary>
        /// Set on any recorded problem and never reset by this class, so the flag and Bledy
        /// accumulate across successive Zapisz calls on the same instance.
        /// </summary>
        public bool CzyBylyBledy { get; private set; }
        public List<string> Bledy { get; private set; }


      
        public void Zapisz(Int64 idDokumentu , string numerDokumentu , ENUMS.SymbolDokumentu symbol , INTERFEJSY.IObiektZapisywanyDoNexo obiekt)
        {

            foreach (var informacjaDoZapisu in  this._ustawienia.InformacjeDoZapisu)
            { 
                if(!obiekt.CzyObslugiwana(informacjaDoZapisu.Rodzaj))
                {
                    CzyBylyBledy = true;
                    Bledy.Add($"Zapis informacji {informacjaDoZapisu.Rodzaj} nie jest obslugiwana");
                }
                

                try
                {
                    PoleWlasneSubiektNexo poleWlasne = WyborPolaWlasnego.PierwszeDlaDokumentu(informacjaDoZapisu.PolaDokumentow, symbol);
                    // If no field exists for this document symbol, the information does not apply
                    // to this document type and is skipped without an error.
                    if (poleWlasne == null)
                        continue;

                    // Field types are stored as strings, so the supported TypPolaNexo values are
                    // turned into their names before the lookup; for example, TypPolaNexo.@int
                    // becomes "int".
                    if (!obiekt.GetObslugiwaneTypy(informacjaDoZapisu.Rodzaj).Select((ENUMS.TypPolaNexo x) => x.ToString()).Contains(poleWlasne.Typ))
                    {
                        CzyBylyBledy = true;
                        Bledy.Add($"Obiekt nie obsluguje zapisu do pola typu {poleWlasne.Typ} dla informacji: {informacjaDoZapisu.Rodzaj}");
                        continue;
                    }

                    string wartoscDoZapisu = String.Empty;
                    if (poleWlasne.Typ == TypPolaNexo.nvarchar.ToString())   
                    {
                        object wartosc = obiekt.GetInformacja(informacjaDoZapisu.Rodzaj, ENUMS.TypPolaNexo.nvarchar);
                        // Example: Prefix "ZAM-", value 42 and Sufix "/A" give "ZAM-42/A"; a null
                        // value gives just "ZAM-/A".
                        wartoscDoZapisu = $"{informacjaDoZapisu.Prefix}{wartosc}{informacjaDoZapisu.Sufix}";
                    }
                    else if (poleWlasne.Typ == TypPolaNexo.datetime2.ToString())  //Format daty dla systemu nexo "CONVERT(datetime,'2010-01-29 08:02:00', 120)
                    {

                        // The cast throws if the object returns null or a value that is not a
                        // DateTime; the catch below records that for this item.
                        DateTime wartosc = (DateTime)obiekt.GetInformacja(informacjaDoZapisu.Rodzaj, ENUMS.TypPolaNexo.datetime2);
                        // The value is sent as SQL text rather than a literal: zero-padded
                        // year-month-day, two spaces, then hour:minute:second on a 24-hour clock,
                        // wrapped in CONVERT with style 120.
                        wartoscDoZapisu = "CONVERT(datetime,'"+wartosc.ToString("yyyy")+"-"+ wartosc.ToString("MM")+"-"+ wartosc.ToString("dd")+ "  "+ wartosc.ToString("HH")+":"+ wartosc.ToString("mm")+":"+ wartosc.ToString("ss")+ "', 120)";
                    }
                    else if(poleWlasne.Typ == TypPolaNexo.@int.ToString())
                    {
                        // Unboxing to int throws if the object returns null or another boxed type
                        // such as long; the catch below records that as an error for this item.
                        wartoscDoZapisu = ((int)obiekt.GetInformacja(informacjaDoZapisu.Rodzaj, ENUMS.TypPolaNexo.@int)).ToString();
                    }
                    else
                    {
                        // Unknown field types end up in the catch below, so they are logged and
                        // listed in Bledy instead of aborting the loop.
                        throw new NotImplementedException("Brak odbłusi zapisywania do pola typu: " + poleWlasne.Typ);
                    }

                    // A result of 0 is taken to mean nothing was written, and the formatted value
                    // is quoted in the error message.
                    if( _subiekt.ZapiszOgolnyWPoluWlasnym(poleWlasne, idDokumentu, symbol, wartoscDoZapisu)==0)
                    {
                        CzyBylyBledy = true;
                        Bledy.Add($"Dla dokumentu: {idDokumentu} - {numerDokumentu}, operacja: {informacjaDoZapisu.Rodzaj}: Nie zapisano danych '{wartoscDoZapisu}'");
                    }

                }
                catch (Exception e)
                {
                    // Catching per item keeps one failing information from stopping the rest; the
                    // exception goes to the log, and its message goes to Bledy.
                    CzyBylyBledy = true;
                    Loger.Instance.ZalogujBlad(e);
                    Bledy.Add($"Dla dokumentu: {idDokumentu} - {numerDokumentu}, operacja: {informacjaDoZapisu.Rodzaj}: {e.Message}");
                }
            }
        }

      
    }
}
