using DorvaTor.Model.PLMN;
using System.Linq;

namespace DorvaTor.Model.COMON
{
    public static class NumerTelefonu
    {
        /// <summary>
        /// Czy na podstawie numeru telefonu możemy określić, że jest to numer komórkowy. 
        /// Sprawdzenie odbywa się na podstawie przekazanej tabeli prefiksów numerów.
        /// </summary>
        /// <param name="numerTelefonu"></param>
        /// <returns></returns>
        public static bool CzyTelefonKomorkowy(string numerTelefonu, PLMN.tablica tablicaNumerow)
        {

            // Jeśli nie PL lub numer telefonu nie jest 9 cyfrowy nie rozważamy go. 
            // Jeśli wystąpi potrzeba obsłużenia +48 na początek to należy go na to zmodyfikować.
            if (!string.IsNullOrWhiteSpace(numerTelefonu) &&
                 numerTelefonu.Length == 9)
            {
                // Only exactly nine characters are considered, so a number written with "+48" or
                // spaces returns false. For example, "600123456" gives prefix "600".
                var prefix = numerTelefonu.Substring(0, 3);
                // The number counts as mobile when any table entry has a numer equal to the
                // three-character prefix.
                if (tablicaNumerow.numery.Where(i => i.numer == prefix).Select(i => i.@operator).ToList().Any())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
