/*
 * Internal class with only a parameterless constructor and no data or behaviour.
 */
namespace DorvaTor.SELLO.MODEL
{
    class RekordOdbiorcySello
    {
        //==============================================================================
        #region constructors

        public RekordOdbiorcySello()
        { }

        #endregion constructors
        //==============================================================================

    }
}
