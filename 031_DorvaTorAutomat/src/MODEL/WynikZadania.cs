/*
 * Holds a task's outcome as a success flag plus a message. The Sukces and Blad factories set the
 * flag so callers only supply the text.
 */
namespace DorvaTor.Automat.MODEL
{
    public class WynikZadania
    {
        public bool CzySukces { get; set; }
        public string Informacja { get; set; }
        public static WynikZadania Sukces(string informacja) 
            => new WynikZadania() { CzySukces = true, Informacja = informacja };

        public static WynikZadania Blad(string informacja) 
            => new WynikZadania() { CzySukces = false, Informacja = informacja };
    }
}
