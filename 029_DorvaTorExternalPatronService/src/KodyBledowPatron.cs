namespace DorvaTor.External.PatronService
{
    /// <summary>
    /// Opis kodu odpowiedzi usługi Patron Service do komunikatów dla użytkownika.
    /// </summary>
    public static class KodyBledowPatron
    {
        /// <summary>
        /// Returns the service's own description with the code when the service sent one, and a
        /// generic text naming the code otherwise.
        /// </summary>
        public static string GetOpis(int kod, string opis)
        {
            if (kod == 0)
                return "OK";
            if (!string.IsNullOrWhiteSpace(opis))
                return opis.Trim();
            return $"Nieznany błąd usługi Patron Service (kod {kod})";
        }
    }
}
