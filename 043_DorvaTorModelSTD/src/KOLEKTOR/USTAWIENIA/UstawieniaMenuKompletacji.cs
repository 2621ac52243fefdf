using System;

namespace DorvaTor.ModelSTD.KOLEKTOR.USTAWIENIA
{
    /// <summary>
    /// Settings of the collector's picking menu (RodzajUstawienia.KolektorMenuKompletacji), kept per profile as XML like the goods view
    /// settings beside it and edited in the properties window. No part shipped here reads a
    /// member of them, so they hold none yet.
    /// </summary>
    [Serializable]
    public class UstawieniaMenuKompletacji
    {
    }
}
