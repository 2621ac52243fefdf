using System;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Komenda widoku z opisem: ToString() podaje napis przycisku, który z niej robi ContentWithSeparator.
    /// </summary>
    public class RelayCommandZOpisem : RelayCommand
    {
        private readonly string _opis;

        public RelayCommandZOpisem(string opis, Action execute, Func<bool> canExecute = null) : base(execute, canExecute)
        {
            _opis = opis;
        }

        public override string ToString() => _opis;
    }
}
