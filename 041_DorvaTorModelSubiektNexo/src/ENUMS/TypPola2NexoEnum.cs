/*
 * Field types are numbered explicitly; 6 is skipped, so Tekst is 7.
 */
using System;

namespace DorvaTor.Model.SubiektNexo.ENUMS
{
    public enum TypPola2NexoEnum
    {
        Guid = 1,
        Data = 2,
        LiczbaCalkowita = 3,
        LiczbaRzeczywista = 4,
        WartoscLogiczna = 5,
        Tekst = 7
    }
}
