using System;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Settings of the import of issue documents (RodzajUstawienia.UstawieniaImportuWydan), kept per
    /// profile as XML like the collector parameters beside them and edited in the properties window.
    /// No part shipped here reads a member of them, so they hold none yet.
    /// </summary>
    [Serializable]
    public class UstawieniaImportu
    {
    }
}
