using System;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Printer settings for the labels of the issue documents (RodzajUstawienia.WydaniaUstawieniaDrukarek),
    /// kept per profile as XML like the collector parameters beside them and edited in the properties
    /// window. No part shipped here reads a member of them, so they hold none yet.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuEtykiet
    {
    }
}
