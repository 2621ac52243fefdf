using System.Collections.Generic;
using System.Linq;
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.ObiektyBiznesowe;

namespace DorvaTor.Model.SubiektNexo.Sfera
{
    public static class Rozszerzenia2
    {
        // Dodatek do sfery
        /// <summary>
        /// Zwraca listę błędów obiektu biznesowego wraz obiektów podległych oraz encji posiadających błędy.
        /// </summary>
        internal static List< string > WypiszBledy( this IObiektBiznesowy obiektBiznesowy )
        {
            var bledy = new List< string >();

            // The cast selects the IBusinessObject overload; without it this method would call
            // itself forever.
            var aktualnieWypisane = WypiszBledy( ( IBusinessObject ) obiektBiznesowy );
            bledy.AddRange( aktualnieWypisane );

            // The object itself is skipped because its errors were already added, so each
            // participant is listed once.
            var pozostale = obiektBiznesowy.UnitOfWork.Participants
                                           .OfType< IBusinessObject >()
                                           .Where( bo => bo != obiektBiznesowy );

            foreach ( var bo in pozostale )
            {
                var wypisane = WypiszBledy( bo );
                bledy.AddRange( wypisane );
            }

            return bledy;
        }

        /// <summary>
        /// Zwraca listę błędów obiektu biznesowego wraz encji posiadających błędy.
        /// </summary>
        internal static List< string > WypiszBledy( this IBusinessObject obiektBiznesowy )
        {
            // Stays empty when there is no invalid data.
            var bledy = new List< string >();

            // obiekty biznesowe, encje posiadające błędy oraz próba wyświetlenia błędów encji
            foreach ( var encjaZBledami in obiektBiznesowy.InvalidData )
            {
                // błędy encji jako takiej
                foreach ( var bladEncji in encjaZBledami.Errors )
                {
                    string wiadomosc = $"{bladEncji} na encjach:{encjaZBledami.GetType().Name}";
                    bledy.Add( wiadomosc );
                }

                // błędy pojedynczych pól encji
                foreach ( var bledyPol in encjaZBledami.MemberErrors )
                {
                    // One line per error group: fields are prefixed with the entity type, e.g.
                    // fields A and B on type T give "T.A, T.B".
                    string wiadomosc = $"{bledyPol.Key} na polach: {string.Join( ", ", bledyPol.Select( b => encjaZBledami.GetType().Name + "." + b ) )}";

                    bledy.Add( wiadomosc );
                }
            }

            return bledy;

        }

    }
}
