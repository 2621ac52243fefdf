/*
 * Decides whether access to an application function is granted, either without a user ID or for an
 * explicitly given one.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.UPRAWNIENIA.INTERFEJSY
{
    public interface IKontrolaUprawnieniaUzytkownikaView
    {
        bool CzyUdzielicDostepu(FunkcjaAplikacji uruchamianaFunkcja);
        bool CzyUdzielicDostepu(FunkcjaAplikacji uruchamianaFunkcja, int idUzytkownika);
    }
}
