/*
 * Contract combining an OdczytaneParametrowZeZrodla, a ParametryWywolania and a
 * ParametryAlternatywneEtykietatora into one DoceloweParametry.
 */
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public interface IWyznaczanieParametrowDocelowych
    {
        DoceloweParametry Wyznacz(OdczytaneParametrowZeZrodla odczytane, ParametryWywolania wywolane, ParametryAlternatywneEtykietatora parametryAlternatywne);
    }
}
