/*
 * Lists the label file formats Pdf, Gif and Png, implicitly numbered 0 to 2.
 */
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.COMON.ENUMS
{
    public enum RodzajPlikuEtykiety
    {
        Pdf, Gif, Png
    }
}
