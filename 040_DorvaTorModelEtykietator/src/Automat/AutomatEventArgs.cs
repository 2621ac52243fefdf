/*
 * Carries one automaton message as event data, its time and a StatusOperacji, with factories for
 * plain messages and record-bound ones.
 */
using System;

namespace DorvaTor.Model.Etykietator.Automat
{
    public class AutomatEventArgs : EventArgs
    {
        public AutomatEventArgs(DateTime czas, StatusOperacji status)
        {
            DataZdarzenia = czas;
            Status = status;
        }

        public DateTime DataZdarzenia { get; set; }
        public StatusOperacji Status { get; set; }
    }

    public static class AutomatEventArgsFactory
    {
        public static EventArgs Log(string komentarz)
        {
            // Plain messages carry only a comment, with CzyWykonana false.
            return new AutomatEventArgs(DateTime.Now, new StatusOperacji { Komentarz = komentarz, CzyWykonana = false });
        }

        public static EventArgs LogZPretendentem(string komentarz, PretendentDoOperacji pretendent)
        {
            // Built with the error factory, so even informational record messages are marked not
            // executed.
            StatusOperacji status = StatusOperacjiFactory.Blad(komentarz, pretendent);
            return new AutomatEventArgs(DateTime.Now, status);
        }
    }
}
