using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Definicja operacji magazynowej w katalogu: kiedy może zostać uruchomiona, dla jakich
    /// transakcji i na jakich urządzeniach.
    /// </summary>
    public class OperacjaMagazynowa
    {
        public TypOperacjiMagazynowej Typ { get; set; }
        public List<TypObslugiwanejTransakcji> ObslugiwaneTransakcjie { get; set; }

        /// <summary>
        /// Czy operacja może być wykonana przed zmianą stanu dokumentu.
        /// </summary>
        public bool PrzedZmiana { get; set; }

        /// <summary>
        /// Czy operacja może być wykonana po zmianie stanu dokumentu.
        /// </summary>
        public bool PoZmianie { get; set; }

        public bool WykorzystujeUzytkownikow { get; set; }
        public bool DostepnaNaKomputerach { get; set; }
        public bool DostepnaNaKolektorach { get; set; }
    }
}
