/*
 * Holds delivery options as plain auto-properties without change notification; setting
 * oczekiwanyTerminDoreczenia leaves oczekiwanyTerminDoreczeniaSpecified false until a caller sets
 * it too.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class DoreczenieUslugaPocztowaType
    {
        public System.DateTime oczekiwanyTerminDoreczenia { get; set; }

        public bool oczekiwanyTerminDoreczeniaSpecified { get; set; }

        public OczekiwanaGodzinaDoreczeniaUslugiType oczekiwanaGodzinaDoreczenia { get; set; }

        public bool wSobote { get; set; }

        public bool doRakWlasnych { get; set; }
    }
}
