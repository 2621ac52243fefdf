/*
 * Carries the answer to a label-preparation request: the operation GUID, the list id, a status and
 * a SprobujZa value. GetStatus exposes only the status name.
 */
using System;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [System.Serializable]
    public class StanPrzygotowaniaListuWza : StanOdpowiedziBase
    {
        public StanPrzygotowaniaListuWza()
        {
            
        }


        /// <summary>
        /// GUIID z wza
        /// </summary>
        public string Guid { get; set; }

        public string IdListuAllegro { get; set; }

        /// <summary>
        /// Status od WZA
        /// </summary>
        public StatusListuWza Status { get; set; }

        public int SprobujZa { get; set; }

        public override string GetStatus()
        {
            // Status.ToString gives the enum member name, or its number if the value has no
            // defined member.
            return Status.ToString();
        }
    }
}
