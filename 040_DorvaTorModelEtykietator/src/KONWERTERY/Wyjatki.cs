/*
 * Builds the error for a carrier field whose value could not be used, naming the target parameter,
 * the raw value, the field identifier and the account.
 */
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class Wyjatki
    {
        /// <summary>
        /// Wyjatek, w sytuacji gdy nie uda się pobrac wartośc pola
        /// </summary>
        public static Exception ZPobieraniaPola(string zawartoscPola, IdPolaPrzewoznika idPola, IKontoDostepowe konto, string parametrDocelowy)
        {
            // The exception is returned, not thrown, so the caller decides whether to throw it.
            // The argument order differs from that of ZbudujWiadomosc.
            return new InvalidOperationException(ZbudujWiadomosc(parametrDocelowy, zawartoscPola, idPola, konto));
        }

        public static string ZbudujWiadomosc(string parametrDocelowy, string zawartoscPola, IdPolaPrzewoznika idPola, IKontoDostepowe konto)
        { 
            // The field id appears both as a number and as its enum name. A null account leaves
            // both account parts of the message empty.
            return $"Nieprawidłowa wartość dla pola: '{parametrDocelowy}'.\r\nWartość: '{zawartoscPola}'\r\nIdentyfikator pola: {(int)idPola} - {idPola}.\r\nKonto: {(konto?.Nazwa)} ({konto?.Id})";
        }

    }
}
