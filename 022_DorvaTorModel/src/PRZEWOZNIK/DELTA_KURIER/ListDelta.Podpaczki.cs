using DorvaTor.ModelSTD.HISTORIA;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    public partial class ListDelta
    {
        /// <summary>
        /// History ids of the parcels, in the order of Podpaczki, as given by ZapiszIdPodpaczek.
        /// </summary>
        private List<long> _idPodpaczekHistorii = new List<long>();

        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Identifiers are matched to parcels by position, like the parcels written to history.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            _idPodpaczekHistorii = identyfikatory != null ? new List<long>(identyfikatory) : new List<long>();
        }

        /// <summary>
        /// One history parcel per parcel, with the history id saved for its position. A null or
        /// empty parcel list gives an empty result.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var lista = new List<PodpaczkaHistorii>();
            if (Podpaczki == null)
            {
                return lista;
            }

            for (int i = 0; i < Podpaczki.Count; i++)
            {
                PodpaczkaDelta paczka = Podpaczki[i];
                lista.Add(new PodpaczkaHistorii
                {
                    Id = i < _idPodpaczekHistorii.Count ? _idPodpaczekHistorii[i] : 0,
                    IdListu = paczka.IdListu,
                    Numer = paczka.NumerPodpaczki,
                    Typ = paczka.Rodzaj.ToString(),
                    Waga = paczka.Waga,
                    Dlugosc = paczka.Dlugosc,
                    Szerokosc = paczka.Szerokosc,
                    Wysokosc = paczka.Wysokosc,
                    Niestandard = paczka.CzyKsztalt
                });
            }

            return lista;
        }

        private void OnPropertyChanged(string nazwaWlasciwosci)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
