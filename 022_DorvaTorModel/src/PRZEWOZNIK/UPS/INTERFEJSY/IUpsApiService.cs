using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using StanOdpowiedziPobraniaPlikow = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPlikow;

namespace DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY
{
    /// <summary>
    /// Adds consignment operations to the pickup-point search it inherits.
    /// </summary>
    public interface IUpsApiService : IWyszukiwaniePlacowekUps
    {
        /// <summary>
        /// Metoda z możliwością wielokrotnego wysyłania listu do nadania w przypadku niepowodzenia
        /// </summary>
        /// <param name="listUps"></param>
        /// <returns></returns>
        StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps listUps);
        /// <summary>
        /// Returns files (plural) for an existing consignment, looked up only by its number.
        /// </summary>
        StanOdpowiedziPobraniaPlikow PobierzPonownieEtykiete(string numerListu);
        /// <summary>
        /// Metoda pozwala zmienić parametry wydruku na : 
        /// * termosublimacyjną drukarkę etykiet UPS, 
        /// * kolor etykiety 200 dpi, 
        /// * w formacie PDF 
        /// * o wymiarach 105 mm x 148 mm na przykład do podłączenia do systemu mniejszych drukarek UPS. 
        /// Implementacja UPS REST API nie używa usługi WSDL.
        /// </summary>
        /// <param name="numerListu">Numer śledzony (tracking number)</param>
        /// <returns></returns>
        StanOdpowiedziPobraniaPlikow WydrukujPonownieEtykiety(string numerListu);
        /// <summary>
        /// Wyklucza przesyłkę z przyszłego dnia pobrania. Zatem przesyłka nie zostanie umieszczona w manifeście końcowym dnia pobrania ani na ewidencji rejestracji przesyłki (RSE).
        /// Aby zlikwidować przesyłkę, należy skorzystać z żądania Void Shipment. 
        /// </summary>
        StanUsunieciaPrzesylki Void(string numerListu);
    }
}
