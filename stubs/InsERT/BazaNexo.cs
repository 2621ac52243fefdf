// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: the host keeps its records in its own SQL Server database; this stand-in keeps them in memory, put in by the caller.
using System;
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// One database of the host, in memory, registered under a server and a database name
    /// (case-insensitive, as SQL Server names are). The caller puts in the records; the managers a
    /// session serves read them, and saved documents and given flags are added here.
    /// </summary>
    public class BazaNexo
    {
        static readonly Dictionary<string, BazaNexo> Bazy = new Dictionary<string, BazaNexo>(StringComparer.OrdinalIgnoreCase);

        public List<Dokument> Dokumenty { get; } = new List<Dokument>();
        public List<Podmiot> Podmioty { get; } = new List<Podmiot>();
        public List<Asortyment> Asortymenty { get; } = new List<Asortyment>();
        public List<Magazyn> Magazyny { get; } = new List<Magazyn>();

        /// <summary>
        /// Operators who may log in: login and password.
        /// </summary>
        public Dictionary<string, string> Operatorzy { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Flags given to objects, at most one for each object.
        /// </summary>
        public List<NadanaFlaga> Flagi { get; } = new List<NadanaFlaga>();

        /// <summary>
        /// Registers a new, empty database under this server and name, in place of any earlier one.
        /// </summary>
        public static BazaNexo Utworz(string serwer, string bazaDanych)
        {
            var baza = new BazaNexo();
            lock (Bazy)
            {
                Bazy[serwer + "\\" + bazaDanych] = baza;
            }
            return baza;
        }

        internal static BazaNexo Znajdz(string serwer, string bazaDanych)
        {
            lock (Bazy)
            {
                return Bazy.TryGetValue(serwer + "\\" + bazaDanych, out var baza) ? baza : null;
            }
        }
    }

    /// <summary>
    /// An own flag given to an object, with its comment (null when none).
    /// </summary>
    public class NadanaFlaga
    {
        public int IdFlagi { get; internal set; }
        public Type TypObiektu { get; internal set; }
        public long IdObiektu { get; internal set; }
        public string Komentarz { get; internal set; }
    }
}
