using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    /// <summary>
    /// Binary serialization stores the fields directly, so setters and notifications do not run
    /// when an instance is deserialized.
    /// </summary>
    [Serializable]
    public abstract class ListInPostShipX : RekordNadaniaBase
    {
        public ListInPostShipX()
        {
            // Odbiorca is not created here and stays null until assigned. The other reference
            // members start as new instances.
            Pobranie = new KwotaInPost();
            Ubezpieczenie = new KwotaInPost();
            Nadawca = new KontrahentInPostShipX();
            Podpaczki = new List<PodpaczkaInPostShipX>();
        }

        #region ID listu z API InPost
        public string IdShpX
        {
            get => idShpX;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (string.Equals(idShpX, value,StringComparison.Ordinal))
                {
                    return;
                }
                idShpX = value;
                // natychmiastowe powiadomienie GUI o setter wartości ID shipx
                OnPropertyChanged(PropertyChangedArgs.IdShpX);
            }
        }
        private string idShpX;
        #endregion
        
        #region Nadawca 
        public KontrahentInPostShipX Nadawca
        {
            get => nadawca;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (Equals(nadawca, value))
                {
                    return;
                }
                nadawca = value;
                OnPropertyChanged(PropertyChangedArgs.Nadawca);
            }
        }
        KontrahentInPostShipX nadawca;
        #endregion

        #region Odbiorca
        public KontrahentInPostShipX Odbiorca
        {
            get => odbiorca;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (Equals(odbiorca, value))
                {
                    return;
                }
                odbiorca = value;
                OnPropertyChanged(PropertyChangedArgs.Odbiorca);

            }
        }
        KontrahentInPostShipX odbiorca;
        #endregion

        #region Pobranie
        public KwotaInPost Pobranie
        {
            get => pobranie;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (Equals(pobranie, value))
                {
                    return;
                }

                pobranie = value;
                OnPropertyChanged(PropertyChangedArgs.Pobranie);
            }
        }
        KwotaInPost pobranie;
        #endregion
        #region Ubezpieczenie
        public KwotaInPost Ubezpieczenie
        {
            get => ubezpieczenie;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (Equals(ubezpieczenie, value))
                {
                    return;
                }

                ubezpieczenie = value;
                OnPropertyChanged(PropertyChangedArgs.Ubezpieczenie);

            }
        }
        KwotaInPost ubezpieczenie;
        #endregion

        #region Referencja
        //Referencja
        public string Referencja
        {
            get => referencja;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (string.Equals(referencja, value, StringComparison.Ordinal))
                {
                    return;
                }

                referencja = value;
                OnPropertyChanged(PropertyChangedArgs.Referencja);
            }
        }
        string referencja;
        #endregion

        #region Czy list zwrotny
        /// <summary>
        /// Informacja czy list zwrotny, pole bool,
        /// </summary>
        public bool CzyZwrotna
        {
            get => czyZwrotna;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (czyZwrotna == value)
                {
                    return;
                }
                czyZwrotna = value;
                OnPropertyChanged(PropertyChangedArgs.CzyZwrotna);
            }
        }
        private bool czyZwrotna;
        #endregion

        #region Usluga
        //Usługa
        /// <summary>
        /// Informacja o obowiązującej usłudze nadawania paczki 
        /// </summary>
        public UslugaInPostShipX Usluga
        {
            get => usluga;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (usluga == value)
                {
                    return;
                }
                usluga = value;
                OnPropertyChanged(PropertyChangedArgs.Usluga);
            }
        }
        private UslugaInPostShipX usluga;
        #endregion

        #region Uwagi
/// <summary>
        /// Uwagi do listu
        /// </summary>
        public string Uwagi
        {
            get => uwagi;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (string.Equals(uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }
                uwagi = value;
                OnPropertyChanged(PropertyChangedArgs.Uwagi);
            }
        }
        string uwagi;
        #endregion

        #region SposobNadania
        public SposobNadaniaPrzesylki SposobNadania
        {
            get => sposobNadania;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (sposobNadania == value)
                {
                    return;
                }
                sposobNadania = value;
                OnPropertyChanged(PropertyChangedArgs.SposobNadania);
            }
        }
        SposobNadaniaPrzesylki sposobNadania;
        #endregion

        #region Podpaczki
        public List<PodpaczkaInPostShipX> Podpaczki
        {
            get => podpaczki;
            set
            {
                // sprawdzenie, czy stare wartości są takie same valrelio nowe - jeśli tak wyjście z funkcji
                if (Equals(podpaczki, value))
                {
                    return;
                }

                podpaczki = value;
                OnPropertyChanged(PropertyChangedArgs.Podpaczki);
                
            }
        }
        List<PodpaczkaInPostShipX> podpaczki;
        #endregion
        #region Podpaczki overrides
        /// <summary>
        /// Pobiera podpaczki w postaci dla bazy historii
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> result = new List<PodpaczkaHistorii>();
            // Null or empty Podpaczki gives an empty list, never null.
            if (Podpaczki?.Any() ?? false)
            {
                foreach (var podpaczka in Podpaczki)
                {
                    PodpaczkaHistorii entryPodpaczki = new PodpaczkaHistorii();
                    entryPodpaczki.Id = podpaczka.IdHistorii;   // nowe id pobrane po aktualizacji historii                   
                    entryPodpaczki.IdListu = podpaczka.IdListu; // skopiowanie id z listu
                    entryPodpaczki.Numer = podpaczka.Numer;
                    entryPodpaczki.Typ = podpaczka.Szablon;
                    entryPodpaczki.Waga = podpaczka.Waga;
                    entryPodpaczki.Dlugosc = podpaczka.Dlugosc;
                    entryPodpaczki.Szerokosc = podpaczka.Szerokosc;
                    entryPodpaczki.Wysokosc = podpaczka.Wysokosc;
                    entryPodpaczki.Niestandard = podpaczka.CzyNiestandard;

                    //Dodatkowe pole 0
                    if (podpaczka.CzyNiestandard)
                    {
                        // The marker is the enum member's name as text and is added only for
                        // non-standard parcels. Standard parcels get no description entry.
                        entryPodpaczki.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                    }




                    result.Add(entryPodpaczki);
                }
            }
            return result;
        }
        #endregion Podpaczki overrides

        #region Funkcjonalnosc
        /// <summary>
        /// Funkcja ustawia informacje nadaniowe,
        /// numer listu,
        /// datę eksportu
        /// widoczny status listu
        /// </summary>
        /// <param name="numerListu">Numer listu</param>
        /// <param name="dataEksportu">Data eksportu</param>
        public void SetNadanie(string numerListu, DateTime dataEksportu)
        {
            // ustawinie numeru listu i daty eksportu
            NumerListu = numerListu;
            DataEksportu = dataEksportu;


            // jeśli list posiada numer to ustaw status - wyeksportowany
            if (!String.IsNullOrWhiteSpace(numerListu))
            {
                // The exported status carries the list number, and both branches use dataEksportu
                // as the status time.
                Status = new RekordStatusu(dataEksportu, numerListu,"",
                   StatusAplikacji.PP_PLP.GetOpisAlboWartosc(),
                    StatusAplikacji.PP_PLP.ToString());
                return;
            }

            // jeśli numer listu jest pusty - ustaw Przygotowany
            Status = new RekordStatusu(dataEksportu, numerListu, StatusAplikacji.PP_RLP);
        }

        /// <summary>
        /// Przydzielenie docelowych numerów paczek dla wszystkich paczek tworzących ten listPrzewozowy
        /// UWAGA: Przygotowana lista musi odpowiadac kolejnosci w jakiej te paczki występują w "ListPrzewozowy.Podpaczki"
        /// </summary>
        /// <param name="przygotowanePaczki"></param>
        public void PrzydzielNumeryPaczek(List<PrzygotowaniaPodpaczka> przygotowanePaczki)
        {
            // Null or empty input on either side is a silent no-op, and the caller gets no signal
            // that nothing was assigned.
            if (przygotowanePaczki == null || przygotowanePaczki.Count == 0)
            {
                return;
            }
            if (Podpaczki == null || Podpaczki.Count == 0)
            {
                return;
            }

            // A count mismatch leaves every parcel number untouched rather than filling part of
            // the list. For example, 3 parcels and 2 prepared entries change nothing.
            if (przygotowanePaczki.Count != Podpaczki.Count)
            {
                return;
            }

            for (int i = 0; i < Podpaczki.Count; i++)
            {
                // pobranie numeru paczki z Shipx i zapiszinie go rekordzie podpaczki
                Podpaczki[i].Numer = przygotowanePaczki[i].NumerPodpaczki;
            }
        }
        #endregion
    }
}
