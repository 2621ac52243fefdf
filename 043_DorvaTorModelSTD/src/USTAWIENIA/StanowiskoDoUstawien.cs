/*
 * Supplies the local computer's name, read from Environment.MachineName on each call.
 */
using System;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public static class StanowiskoDoustawien
    {
        public static string Get()
        {
            return Environment.MachineName;
        }
    }
}
