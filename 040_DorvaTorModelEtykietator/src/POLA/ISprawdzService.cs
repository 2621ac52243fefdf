/*
 * Declares typed reads of carrier field values (bool, decimal, short, int, DateTime, enum and
 * text), each keyed by an IdPolaPrzewoznika. Most of them also take a row index that defaults to
 * 0, so single-row callers can leave it out.
 */
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using System;
using ENUM = DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    public interface ISprawdzService
    {
        bool CzyUstawione(IdPolaPrzewoznika idPola);

        bool WezBool(IdPolaPrzewoznika idPola, int indeksWiersza = 0);

        decimal WezDecimal(IdPolaPrzewoznika idPola, int indeksWiersza = 0);

        short WezShort(IdPolaPrzewoznika idPola, int indeksWiersza = 0);

        int WezInt(IdPolaPrzewoznika idPola, int indeksWiersza = 0);

        DateTime WezDateTime(IdPolaPrzewoznika idPola, int indeksWiersza = 0);

        TEnum WezEnum<TEnum>(IdPolaPrzewoznika idPola) where TEnum : struct;

        TEnum WezEnum<TEnum>(IdPolaPrzewoznika idPola, int indeksWiersza) where TEnum : struct;

        /// <summary>
        /// Reads an enum from text the caller already has, not from a field id; the field name and
        /// row index are passed alongside that text.
        /// </summary>
        TEnum WezEnum<TEnum>(string wartoscTekst, string nazwaPola, int indeksWiersza) where TEnum : struct;

        /// <summary>
        /// T must derive from RodzajPaczkiInterfejsuBase and have a parameterless constructor; the
        /// package-type text is read using the given mapping service and carrier interface.
        /// </summary>
        T WezRodzajPaczki<T>(string rodzajTekst, int indeksWiersza, IMapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania, ENUM.InterfejsPrzewoznika interfejsPrzewoznika) where T : RodzajPaczkiInterfejsuBase, new();

        string GetTekst(IdPolaPrzewoznika idPola);

        string GetTekst(IdPolaPrzewoznika idPola, int index);
    }
}
