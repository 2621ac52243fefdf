/*
 * Shows a prompt returning bool; the typed string is read afterwards through a separate call.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IOknoPytaniaOliczbeJednostekView
    {
        bool Zapytaj(string wartosc, string komunikat);
        string GetWpisanaWartsoc();
    }
}
