using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// One notification rule: which object and action it answers, the filters that narrow it
    /// (source, export methods, cash on delivery, countries, statuses), the message template and
    /// how it is sent. Kept in the notification settings as XML.
    /// </summary>
    [Serializable]
    public class KonfiguracjaPowiadomienia : ICloneable
    {
        public KonfiguracjaPowiadomienia()
        {
            DlaMetod = new List<MetodaEksportuEnum>();
            DlaKraju = new List<int>();
            DlaStatusu = new List<int>();
            IdZalacznikowZBiblioteki = new List<int>();
            Szablon = new SzablonPowiadomieniaEmail();
            DaneSerweraEmail = new SerwerEmail();
        }

        public string Guid { get; set; }
        public string Nazwa { get; set; }
        public RodzajPowiadomienia Rodzaj { get; set; }
        public RodzajObiektu ObiektZrodlowy { get; set; }
        public AkcjaWywolaniaPowiadomienia Akcja { get; set; }
        public Zrodlo DlaZrodla { get; set; }
        public bool DlaWszystkichMetod { get; set; }
        public List<MetodaEksportuEnum> DlaMetod { get; set; }
        public bool TylkoDlaPobraniowych { get; set; }
        public bool DlaWszystkichKrajow { get; set; }
        /// <summary>
        /// Country ids from the country dictionary.
        /// </summary>
        public List<int> DlaKraju { get; set; }
        public bool DlaWszystkichStatusow { get; set; }
        /// <summary>
        /// Ids of status dictionary values.
        /// </summary>
        public List<int> DlaStatusu { get; set; }
        public string EmailNadawcy { get; set; }
        public SerwerEmail DaneSerweraEmail { get; set; }
        public SzablonPowiadomieniaEmail Szablon { get; set; }
        public bool WysylajPoDodaniu { get; set; }
        /// <summary>
        /// Library documents attached to every message of this rule.
        /// </summary>
        public List<int> IdZalacznikowZBiblioteki { get; set; }

        /// <summary>
        /// Deep copy by serializing, so the copy shares no lists, template or server data.
        /// </summary>
        public object Clone()
        {
            return SerializacjaXml.KlonujSerializujac(this);
        }
    }
}
