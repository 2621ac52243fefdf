/*
 * Writes configured values into custom fields of one document, like ZapisywaneInformacjeService,
 * but for ZapisywanaInformacja2 settings and IObiektZapisywanyDoNexo2 targets. For each item it
 * takes the first PoleWlasne2Nexo for the document symbol and checks that field's type against the
 * object's supported types. It then hands the raw value object to ZapiszOgolnyWPoluWlasnym2, which
 * does any conversion. Problems are collected in Bledy and CzyBylyBledy rather than thrown.
 */
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    public class ZapisywaneInformacjeService2
    {
        private ZapisywaneInformacjeUstawienia2 _ustawienia;
        private IZapisywanieInformacjiDoPolanexo _subiekt;

        public ZapisywaneInformacjeService2(ZapisywaneInformacjeUstawienia2 ustawienia , IZapisywanieInformacjiDoPolanexo subiekt)
        {
            _ustawienia = ustawienia;
            _subiekt = subiekt;
            this.Bledy = new List<string>();
        }


        /// <summary>
        /// Never reset here, so errors from earlier Zapisz calls on the same instance remain.
        /// </summary>
        public bool CzyBylyBledy { get; private set; }
        public List<string> Bledy { get; private set; }


      
        public void Zapisz(Int64 idDokumentu , string numerDokumentu , ENUMS.SymbolDokumentu symbol , INTERFEJSY.IObiektZapisywanyDoNexo2 obiekt)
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
                    PoleWlasne2Nexo poleWlasne = WyborPolaWlasnego2.PierwszeDlaDokumentu(informacjaDoZapisu.PolaDokumentow, symbol);
                    // A missing field for this symbol means the item does not apply to this
                    // document type; it is skipped silently.
                    if (poleWlasne == null)
                        continue;

                    // Types are compared directly as values, with no conversion to strings.
                    if (!obiekt.GetObslugiwaneTypy2(informacjaDoZapisu.Rodzaj).Contains(poleWlasne.Typ))
                    {
                        CzyBylyBledy = true;
                        Bledy.Add($"Obiekt nie obsluguje zapisu do pola typu {poleWlasne.Typ} dla informacji: {informacjaDoZapisu.Rodzaj}");
                        continue;
                    }


                    // The field's own type is passed through, so the object must return a value
                    // suited to it; no formatting happens in this class.
                    object wartoscDoZapisu = obiekt.GetInformacja(informacjaDoZapisu.Rodzaj, poleWlasne.Typ);
                  
                    // A result of 0 means nothing was written; the raw value appears in the
                    // message through its ToString.
                    if( _subiekt.ZapiszOgolnyWPoluWlasnym2(poleWlasne, idDokumentu, symbol, wartoscDoZapisu)==0)
                    {
                        CzyBylyBledy = true;
                        Bledy.Add($"Dla dokumentu: {idDokumentu} - {numerDokumentu}, operacja: {informacjaDoZapisu.Rodzaj}: Nie zapisano danych '{wartoscDoZapisu}'");
                    }

                }
                catch (Exception e)
                {
                    // The per-item catch lets the remaining items run after an exception, which is
                    // logged and whose message is added to Bledy.
                    CzyBylyBledy = true;
                    Loger.Instance.ZalogujBlad(e);
                    Bledy.Add($"Dla dokumentu: {idDokumentu} - {numerDokumentu}, operacja: {informacjaDoZapisu.Rodzaj}: {e.Message}");
                }
            }
        }

      
    }
}
