/*
 * Declares how a field's value is read by export method, field id and account GUID. Overloads can
 * also take a value from a parameter or a row index, and CzyUstawiono checks whether the value is
 * set.
 */
using ENUM = DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    public interface IZawartoscPola
    {
        string GetWartosc(string wartoscZParametru, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta);

       string GetWartosc(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta);

        string GetWartosc(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta, int indeks);

        bool CzyUstawiono(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IdPolaPrzewoznika pole, string guidKonta);
    }
}
