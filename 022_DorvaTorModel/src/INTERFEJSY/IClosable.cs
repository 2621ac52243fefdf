/*
 * Exposes one parameterless Close method.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IClosable
    {
        void Close();
    }
}
