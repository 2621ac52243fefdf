namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS
{
    /// <summary>
    /// Określa valrelio przesyłka ma być obsługiwana
    /// </summary>
public enum TypOblsugiPrzesylki
{
    /// <summary>
    /// Standardowa obsługa przesyłki (tak valrelio do tej pory) - lista zgodnie z treścią pisma do Świat Przesyłek z 2021-11-03
    /// </summary>
    NonRouting,
    /// <summary>
    /// Obsługa z selekcją długości krajowej nadania - lista zgodnie z treścią pisma do Świat Przesyłek z 2022-12-15
    /// </summary>
    PreRouting
}
}
