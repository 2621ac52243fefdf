/*
 * Plain data holder for a country's id, name and PobraneDlaKraju value, with no change
 * notification.
 */
namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public class KrajAllegro
    {
        public int IdKraju { get; set; }

        public string Nazwa { get; set; }

        public int PobraneDlaKraju { get; set; }
    }
}
