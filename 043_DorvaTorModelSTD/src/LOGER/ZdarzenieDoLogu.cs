using System;
using DorvaTor.ModelSTD.LOGER.ENUMS;

namespace DorvaTor.ModelSTD.LOGER
{
    /// <summary>
    /// One line of the program's log as the log viewer reads it back: the whole line, its time,
    /// kind, the class that wrote it and the message.
    /// </summary>
    public class ZdarzenieDoLogu
    {
        public string Blob { get; set; }
        public DateTime Data { get; set; }
        public TypLogu Typ { get; set; }
        public string NazwaKlasy { get; set; }
        public string Wiadomosc { get; set; }
    }
}
