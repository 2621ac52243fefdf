/*
 * A DevExpress window that lets IClosable callers close it.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.COMMON.BASE
{
    public class DXWindowCloasable : DXWindow, IClosable
    {

        void IClosable.Close()
        {
            Close();
        }
    }
}
