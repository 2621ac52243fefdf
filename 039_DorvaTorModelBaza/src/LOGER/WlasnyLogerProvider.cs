/*
 * Supplies loggers to the logging framework: each CreateLogger call returns a new WlasnyLoger tied
 * to this provider, for any category, rather than the Loger field. Dispose releases nothing.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Collections.Concurrent;

namespace DorvaTor.Model.Baza.LOGER
{
    public class WlasnyLogerProvider : ILoggerProvider
    {
        public readonly WlasnyLoger Loger;

        public WlasnyLogerProvider()
        {
            Loger = new WlasnyLoger();
        }
        public WlasnyLogerProvider(IOptions<WlasnyLoger> options)
        {
            Loger = options.Value;
        }
        public ILogger CreateLogger(string categoryName)
        {
            return new WlasnyLoger(this);
        }
        public void Dispose()
        {
        }
    }
}
