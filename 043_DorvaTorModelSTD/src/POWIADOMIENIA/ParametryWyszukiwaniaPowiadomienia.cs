using System;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Search filters for the notification list beyond the date ranges and id, which are passed
    /// separately to IHistoriaPowiadomien.PobierzPowiadomienia. No caller sets a filter here yet.
    /// </summary>
    [Serializable]
    public class ParametryWyszukiwaniaPowiadomienia
    {
    }
}
