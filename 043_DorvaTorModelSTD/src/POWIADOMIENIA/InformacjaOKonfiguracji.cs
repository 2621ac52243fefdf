using System;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Names a notification rule by its Guid, for choosing a template in lists and keeping the
    /// choice in settings. Two entries are equal when their Guids are.
    /// </summary>
    [Serializable]
    public class InformacjaOKonfiguracji
    {
        public InformacjaOKonfiguracji()
        {
        }

        public InformacjaOKonfiguracji(string guid, string nazwa)
        {
            Guid = guid;
            Nazwa = nazwa;
        }

        public string Guid { get; set; }
        public string Nazwa { get; set; }

        public override bool Equals(object obj)
        {
            return obj is InformacjaOKonfiguracji inna && string.Equals(Guid, inna.Guid, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return Guid?.GetHashCode() ?? 0;
        }
    }
}
