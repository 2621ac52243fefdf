/*
 * Declares asking for a quantity up to a maximum when picking or removing, plus switches
 * controlling when to ask.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IOknoPytaniaOliczbeJednostek
    {
        decimal Zapytaj(decimal maksIlosc);

        bool CzyUruchamiacPrzyKompletacji();

        bool CzyUruchamiacPrzyUsuwaniu();

        void PrzelaczPytanieOIlosci(bool czyPytac);

        decimal ZapytajPrzyUsuwaniu(decimal maksIlosc);
    }
}
