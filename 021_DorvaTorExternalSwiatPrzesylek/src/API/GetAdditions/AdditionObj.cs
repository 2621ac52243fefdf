/*
 * Carries an integer id and a name as a plain settable pair.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.GetAdditions
{
    public class AdditionObj
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
