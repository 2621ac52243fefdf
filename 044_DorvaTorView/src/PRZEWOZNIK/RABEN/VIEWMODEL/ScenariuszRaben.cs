/*
 * Raben scenarios: one test value followed by six numbered scenarios.
 */
namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    public enum ScenariuszRaben
    {
        Test,
        Scenariusz01,
        Scenariusz02,
        Scenariusz03,
        Scenariusz04,
        Scenariusz05,
        Scenariusz06
    }  
}
