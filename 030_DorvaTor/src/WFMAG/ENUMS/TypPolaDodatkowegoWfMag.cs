/*
 * Additional field data type; text (0) is its only member and also the default.
 */
namespace DorvaTor.WFMAG.ENUMS
{
    public enum TypPolaDodatkowegoWfMag
    {
        tekst = 0, 
    }
}
