/*
 * Declares the notification service: creating notifications for a list, for manifest preparation
 * or for a document, and sending one notification with given settings.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    public interface IPowiadomieniaService
    {
        void DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, int idUzytkownika);

        /// <summary>
        /// Overload that also takes a list of configuration GUID strings.
        /// </summary>
        void DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia akcja, IDaneDoPowiadomien kontekst, List<string> guidKonfiguracji, int idUzytkownika);

        void DodajNowePrzygotowanieManifestu(List<int> idListow, int idUzytkownika);

        /// <summary>
        /// Unlike the list variants, this returns an int and takes a template and attachments.
        /// </summary>
        int DodajNoweDlaDokumentu(AkcjaWywolaniaPowiadomienia akcja, DaneZrodla dokument, IDaneDoPowiadomien kontekst, InformacjaOKonfiguracji szablonPowiadomienia, List<PlikZZawartoscia> zalaczniki, int idUzytkownika);

        bool Wyslij(Powiadomienie powiadomienie, KonfiguracjaPowiadomienia ustawienia, int idUzytkownika);
    }
}
