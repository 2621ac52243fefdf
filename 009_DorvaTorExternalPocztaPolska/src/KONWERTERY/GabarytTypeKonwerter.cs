/*
 * Maps model GABARYT_A and GABARYT_B to the same-named service gabarytType.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class GabarytTypeKonwerter
    {
        public static ENADAWCA.gabarytType Konwertuj(PP_MODEL.ENUMS.GabarytType gabaryt)
        {
            if (gabaryt == PP_MODEL.ENUMS.GabarytType.GABARYT_A)
                return ENADAWCA.gabarytType.GABARYT_A;
            else if (gabaryt == PP_MODEL.ENUMS.GabarytType.GABARYT_B)
                return ENADAWCA.gabarytType.GABARYT_B;
            // Every other value, including Brak, throws. That is why ListZwyklyTypeKonwerter
            // checks for Brak before calling.
            throw new System.NotImplementedException(string.Format("Brak metody konwersji gabarytu: {0}", gabaryt));
        }
    }
}
