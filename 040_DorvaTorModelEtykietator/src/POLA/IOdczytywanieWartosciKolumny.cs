using DorvaTor.Model.Etykietator.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Reader czytający pola obslugi przesyłki w zależności od konfiguracji w etykietatorze
    /// </summary>
    public interface IOdczytywanieWartosciKolumny
    {
        /// <summary>
        /// Odczytaj wartość z podanej tabeli etykietatora dla wiersza o podanym indeksie
        /// </summary>
        string OdczytajWartoscZTabeli(int indeks, RodzajTabeliEtykietatora tabela,string wartosc);
    }
}
