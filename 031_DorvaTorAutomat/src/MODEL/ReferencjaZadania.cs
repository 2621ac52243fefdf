/*
 * Serializable reference naming a task by its GUID, its kind and its settings GUID.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class ReferencjaZadania
    {
        public string GuidZadania { get; set; }
        public RodzajZadania Rodzaj { get; set; }
        public string GuidUstawienia { get; set; }
    }
}
