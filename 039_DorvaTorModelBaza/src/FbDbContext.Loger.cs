/*
 * Gives every FbDbContext instance one shared, static logger factory built on a
 * WlasnyLogerProvider, so each logger it hands out is a WlasnyLoger that writes into
 * Loger.Instance.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using Microsoft.EntityFrameworkCore.ValueGeneration.Internal;
using Microsoft.Extensions.Logging;
using DorvaTor.Model.Baza.LOGER;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Baza
{
    public partial class FbDbContext : DbContext
    {
        public static readonly ILoggerFactory loggerFactory = new LoggerFactory(new[] { new WlasnyLogerProvider() });
    }
}
