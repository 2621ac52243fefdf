/*
 * Carries an event's time and the StatusOperacji describing it, as passed to PrzetworzonoRekord
 * handlers.
 */
using System;

namespace DorvaTor.Model.AUTOMAT
{
    public class AutomatEventArgs: EventArgs
    {
        public AutomatEventArgs(DateTime czas, StatusOperacji status)
        {
            DataZdarzenia = czas;
            Status = status;
        }                
        
        public DateTime DataZdarzenia { get; set;}
        public StatusOperacji Status { get; set; }
    }
}
