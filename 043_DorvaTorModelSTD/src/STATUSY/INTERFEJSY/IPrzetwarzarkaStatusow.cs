using System.Collections.Generic;

namespace DorvaTor.ModelSTD.STATUSY.INTERFEJSY
{
    public interface IPrzetwarzarkaStatusow
    {
        /// <summary>
        /// CzyPrzetwarzac filters a status before PrzetworzStatus returns the records to save.
        /// </summary>
        bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status);
        List<StanObslugiStatusuZapis> PrzetworzStatus(StatusDoObslugiDlaDokumentow status);
        /// <summary>
        /// Przedział czasowy w którym należy pobierać statusy (ms). Im mniezjsze tym częściej. Ustawienie powyżej 10000 nie ma sensu.
        /// Jeżeli wartość == -1 to przyjmuje się stałe 5000ms.
        /// </summary>
        /// <returns></returns>
        int GetInterwalMs();
        /// <summary>
        /// Wartość w d.
        /// </summary>
        /// <returns></returns>
        int GetOdKiedyPobieracZmiany();
    }
}
