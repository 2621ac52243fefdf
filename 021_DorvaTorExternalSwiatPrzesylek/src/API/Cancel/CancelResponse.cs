/*
 * Reply to a cancel call; adds nothing to the shared result and error.
 */
using System;

namespace DorvaTor.External.SwiatPrzesylek.API.Cancel
{
    [Serializable]
    public class CancelResponse : API.Common.SwiatPrzesylekResponse
    {
    }
}
