/*
 * Sends Entity Framework Core log events into the application's Loger singleton. Query-compiling
 * and command-executing events are written as information when Loger enables it. Command-executed
 * events are mined for their duration when performance logging is on. Any event carrying an
 * exception is logged as an error. The extension registers the provider as a singleton
 * ILoggerProvider and binds options through the given callback.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DorvaTor.Model.Baza.LOGER
{
    public class WlasnyLoger : ILogger
    {
        protected readonly WlasnyLogerProvider _roundTheCodeLoggerFileProvider;

        public WlasnyLoger()
        {
        }

        public WlasnyLoger(WlasnyLogerProvider roundTheCodeLoggerFileProvider)
        {
            _roundTheCodeLoggerFileProvider = roundTheCodeLoggerFileProvider;
        }

        public IDisposable BeginScope<TState>(TState state)
        {

            // Scopes are not supported; callers get null instead of a disposable.
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Every level except None counts as enabled, so the real filtering happens by event
            // name inside Log.
            return logLevel != LogLevel.None;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel))
            {
                return;
            }

            var typ = new List<string>() { "Microsoft.EntityFrameworkCore.Query.QueryModelCompiling", "Microsoft.EntityFrameworkCore.Database.Command.CommandExecuting" };
            // An event with a null name never matches. The name sets of the two branches don't
            // overlap, so the formatter runs at most once per event.
            if (Loger.Instance.CzyInformacja && typ.Contains(eventId.Name))
            {
                Loger.Instance.ZalogujInformacje("[" + logLevel + "] " + eventId.Name, formatter(state, exception));
            }

            if (Loger.Instance.CzyWydajnoscMetody && eventId.Name == "Microsoft.EntityFrameworkCore.Database.Command.CommandExecuted")
            {
                // The duration is the text between "Executed DbCommand (" and "ms)" in the
                // formatted message. If that text isn't a whole number, no timing is logged.
                if (int.TryParse(StringUtilsStd.ZwrocMiedzyTekstami(formatter(state, exception), "Executed DbCommand (", "ms)"), out int czas))
                {
                    Loger.Instance.ZalogujWydajnoscOperacji(eventId.Name, -1, czas);
                }
            }

            // Exceptions are logged whatever the event name or the state of the information and
            // performance switches.
            if (exception != null)
            {
                Loger.Instance.ZalogujBlad(exception);
            }
        }
    }

    public static class WlasnyLogerExtensions
    {
        public static ILoggingBuilder AddRoundTheCodeFileLogger(this ILoggingBuilder builder, Action<WlasnyLogerOptions> configure)
        {
            builder.Services.AddSingleton<ILoggerProvider, WlasnyLogerProvider>();
            builder.Services.Configure(configure);
            return builder;
        }
    }

    public class WlasnyLogerOptions
    {
        public virtual string FilePath { get; set; }
        public virtual string FolderPath { get; set; }
    }
}
