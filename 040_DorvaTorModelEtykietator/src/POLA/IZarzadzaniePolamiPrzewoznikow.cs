/*
 * Declares how carrier field values are managed per export method. It can list the available
 * methods, the fields for one method and the fields to display. Single values can be added,
 * removed or modified; remove and modify identify the value by method, field id and carrier GUID,
 * and all three report their outcome as bool.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;
using ENUM = DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    public interface IZarzadzaniePolamiPrzewoznikow
    {
        List<IdPolaPrzewoznika> GetPolaDlaMetody(MetodaEksportuEnum wyswietlonePoleMetoda);
        List<ModelSTD.COMMON.ENUMS.MetodaEksportuEnum> GetDostepneMetody();



        List<PolePrzewoznikaDoWyswietlenia> GetPolaDoWyswietlenia();

        bool DodajNowePole(WartoscPolaPrzewoznika nowePole);

        bool UsunPole(MetodaEksportuEnum metoda, IdPolaPrzewoznika id, string guidPrzewoznika);

        bool ModyfikujPole(MetodaEksportuEnum metoda, IdPolaPrzewoznika id, string guidPrzewoznika, WartoscPolaPrzewoznika nowaWartosc);

        List<DefinicjaPolaPrzewoznika> GetDefinicje();

        DefinicjaPolaPrzewoznika GetDefinicja(IdPolaPrzewoznika pole,MetodaEksportuEnum metoda);
    }
}
