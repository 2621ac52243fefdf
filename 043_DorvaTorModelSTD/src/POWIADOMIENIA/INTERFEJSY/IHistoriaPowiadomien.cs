/*
 * Declares persistence for notifications: searching, loading one email notification, marking it
 * sent or failed, adding it with attachments, editing its message, deleting it and reading
 * attachments back.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY
{
    public interface IHistoriaPowiadomien
    {
        /// <summary>
        /// Takes two separate date ranges, one for sending and one for generation, plus an id
        /// beside the parameter object.
        /// </summary>
        List<Powiadomienie> PobierzPowiadomienia(ParametryWyszukiwaniaPowiadomienia parametry, DateTime dataWyslaniaOd, DateTime dataWyslaniaDo, DateTime dataWygeneroaniaOd, DateTime dataWygenerowanaiDo, int id);
        PowiadomienieEmail PobierzPowiadomienieEmail(int id);
        bool OznaczJakoWyslane(int idPowiadomienia, DateTime dataWyslania, int idUzytkownika);
        bool OznaczJakoNieWyslane(int idPowiadomienia, String bledy, DateTime dataProby, int idUzytkownika);
        /// <summary>
        /// The source document argument is optional and defaults to null.
        /// </summary>
        int DodajPowiadomienie(PowiadomienieEmail nowe, List<PlikZZawartoscia> zalaczniki, DaneZrodla dokument = null);
        bool AktualizujWiadomoscEmail(int idPowiadomienia, WiadomoscEmail wiadomosc, int idUzytkonwikaMod);
        bool UsunPowiadomienie(int id, int idUzytkownika);
        List<PlikZZawartoscia> PobierzZalaczniki(int idPowiadomienia);
    }
}
