using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using MODEL = DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.INTERFEJSY
{
    public interface ISynchronizacjaKontrahenta
    {
        /// <summary>
        /// The country and dictionary lists are passed in by the caller rather than loaded by the
        /// lookup.
        /// </summary>
        MODEL.KontrahentPelny PobierzKontrahenta(String symbol, List<Kraj> kraje, List<WartoscSlownika> wartosci);
        /// <returns>Identyfikatora kinotrahenta</returns>
        Int32 DodajKontrahenta(MODEL.KontrahentPelny nowyKontrahent);
        /// <summary>
        /// Metoda aktualizuje kontrahenta ustawiając datę edycji na podaną w argumencie oraz informację o edytorze na podaną
        /// </summary>
        /// <param name="edytowanyKontrahent"></param>
        /// <param name="data"></param>        
        /// <param name="idUzytkownika"></param>
        /// <returns></returns>
        Boolean AktualizujKontrahenta(MODEL.KontrahentPelny edytowanyKontrahent, DateTime data,int idUzytkownika);
    }


}
