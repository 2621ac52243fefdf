using DorvaTor.ModelSTD.LOGER;
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace DorvaTor.External.SkyLogistic.MODEL
{
    /// <summary>
    /// Sends form-encoded POST requests to the courier service and keeps the last request body and
    /// reply text for inspection after a call.
    /// </summary>
    public partial class Komunikacja
    {
        public Komunikacja()
        {

        }
    }
}
