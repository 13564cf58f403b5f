// Stands in for the Autodesk.Extensions library (argument checks, caller location, event-id
// attributes and logger scopes) that 005 calls. Called members only.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace Autodesk.Extensions
{
    public static class Check
    {
        public static void IsNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    // Where a call was made from: taken by the compiler at the `new CallerLocation()` site.
    public class CallerLocation
    {
        public CallerLocation([CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Member = member;
            File = file;
            Line = line;
        }

        public string Member { get; }
        public string File { get; }
        public int Line { get; }

        public override string ToString() => $"{Member} ({System.IO.Path.GetFileName(File)}:{Line})";
    }

    // Names an enum member as a logging event: a base id and a name.
    [AttributeUsage(AttributeTargets.Field)]
    public class EventIdAttribute : Attribute
    {
        public EventIdAttribute(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }
        public string Name { get; }
    }

    public static class EnumExtensions
    {
        public static string ToString<TAttribute>(this Enum value) where TAttribute : EventIdAttribute
            => Attribute<TAttribute>(value)?.Name ?? value.ToString();

        public static int GetId(this Enum value)
            => (Attribute<EventIdAttribute>(value)?.Id ?? 0) + Convert.ToInt32(value);

        public static string GetName(this Enum value) => value.ToString<EventIdAttribute>();

        static TAttribute Attribute<TAttribute>(Enum value) where TAttribute : Attribute
            => value.GetType().GetField(value.ToString())?.GetCustomAttribute<TAttribute>();
    }
}

namespace Autodesk.Extensions.Logging
{
    public static class LoggerScopeExtensions
    {
        // A logger that writes each entry inside a scope naming the caller's location.
        public static ILogger WithScope(this ILogger logger, CallerLocation location) => new ScopedLogger(logger, location);

        sealed class ScopedLogger : ILogger
        {
            readonly ILogger inner;
            readonly CallerLocation location;

            public ScopedLogger(ILogger inner, CallerLocation location)
            {
                this.inner = inner;
                this.location = location;
            }

            public IDisposable BeginScope<TState>(TState state) => inner.BeginScope(state);

            public bool IsEnabled(LogLevel logLevel) => inner.IsEnabled(logLevel);

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                using (inner.BeginScope(location.ToString()))
                    inner.Log(logLevel, eventId, state, exception, formatter);
            }
        }
    }
}
