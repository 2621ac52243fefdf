using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    /// <summary>
    /// Zglosza anulowanie listu v2
    /// </summary>
    [System.Serializable]
    public class StanZgloszeniaAnulowaniaListuWza : StanOdpowiedziBase
    {
        /// <summary>
        /// CzyPrzyjete defaults to false.
        /// </summary>
        public StanZgloszeniaAnulowaniaListuWza() { }

        /// <summary>
        /// Czy anulowanie zostało przyjęte
        /// </summary>
        public bool CzyPrzyjete { get; set; }
        /// <summary>
        /// guid operacji
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Reports only the acceptance flag, shown as True or False. Guid is left out.
        /// </summary>
        public override string GetStatus()
        {
            return $"Czy przyjęte: {CzyPrzyjete}";
        }
    }
}
