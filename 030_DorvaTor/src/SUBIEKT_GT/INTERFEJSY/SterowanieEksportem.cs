using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Klasa steruje eksportem(działaniem dodatku do Subiekta)
    /// </summary>
    public class SterowanieEksportem
    {
        /// <summary>
        /// Ustawienia sterujące valrelio metody będą działały.
        /// </summary>
        private SterowanieEksportemZPolaWlasnegoUstawienia _ustawienia;
        /// <summary>
        /// Settings may be null; lookups then find no mapping and the result is always an empty
        /// list.
        /// </summary>
        public SterowanieEksportem(SterowanieEksportemZPolaWlasnegoUstawienia ustawienia)
        {
            this._ustawienia = ustawienia;
        }
        /// <summary>
        /// Znajduje przypisaną metodę eksportu po pobranej wartości pola własnego w bieżącym modelu dokumentu eksportowego
        /// </summary>
        public List<MetodaEksportuEnum> ZnajdzPrzypisanaMetody(TypDokumentuSubiektGT typDokumentu, PolaWlasneSubiektGt danePolWlasnych)
        {
            // Starts as an empty list so every path without a match returns an empty list rather
            // than null; callers can treat "no methods" and "no mapping" the same way.
            List<MetodaEksportuEnum> wybraneMetody = new List<MetodaEksportuEnum>();

            //Znajdz pierwsze mapowanie dla danego dokumentu
            MapowaniePolaZDokumentem mapowanie = ZnajdzMapowanaiDlaDokumentu(typDokumentu);

            //Wykryj czy znaleziono mapowanie
            if (mapowanie != null)
            {
                //Znajdz wartość 
                string wartoscPolaWDokumencie = danePolWlasnych.PobierzZawartoscPolaPoNazwie(mapowanie.PoleWlasne.NazwaKolumny);
                //Sprawdz czy znaleziona wartość nie jest nullem lub pusta
                if (!string.IsNullOrWhiteSpace(wartoscPolaWDokumencie))
                {
                    //Znajdź wszystkie połączenia dla wartości pola w dokumencie
                    List<PolaczeniePolaWlasnego> wszystkieZnalezionePolaczenia = mapowanie.Polaczenie.Where(p => p.Id == wartoscPolaWDokumencie).ToList();
                    //Sprawdz czy znaleziono jakiekolwiek połaczenia
                    if (wszystkieZnalezionePolaczenia.Any())
                    {
                        //Pobierz wszystkie wybrane metody przesyłu
                        wybraneMetody = wszystkieZnalezionePolaczenia.Select(p => p.Metoda).ToList();

                    }
                }
            }
            //Jeżeli znaleziono Jakieś metody to zwróc je inaczej jako wynik zwracana jest pusta lista
            return wybraneMetody;
        }


        /// <summary>
        /// Znajdz Pierwsze mapowanie dla danego dokumentu
        /// </summary>
        /// <see cref="List{MapowaniePolaZDokumentem}"/>
        /// <see cref="TypDokumentuSubiektGT"/>
        /// <param name="typ">ENUM TypDokumentuSubiektGT Informuje jaki to dokument w Subiekcie</param>
        /// <returns>Zwraca instancję <see cref="MapowaniePolaZDokumentem"/> </returns> 
        public MapowaniePolaZDokumentem ZnajdzMapowanaiDlaDokumentu(TypDokumentuSubiektGT typ)
        {          
            // Returns null both when no settings were given and when the mapping list is empty;
            // only the first mapping whose document type matches is used, so later mappings for
            // the same type are ignored. A null Mapowania would throw here.
            if ((_ustawienia!=null) && (_ustawienia.Mapowania.Any()))
                return _ustawienia.Mapowania.FirstOrDefault(map => map.TypDokumentu == typ);

            // Null here means no mapping for this document type, and the caller then returns no
            // export methods.
            return null;
        }

    }
}
