/*
 * Contract that runs a list of TransakcjaDoWykonania and returns an int.
 */
namespace DorvaTor.Model.Etykietator.KWERENDY
{
    using System.Collections.Generic;
    public interface IZapisTransakcjiDoZrodla
    {
        int Wykonaj(List<TransakcjaDoWykonania> transakcje);
    }
}
