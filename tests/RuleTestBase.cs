using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Common.Logging;
using Common.Logging.Simple;
using Xunit;

// The rule interpreters and the config loader read and write files under the current directory,
// so the tests run one at a time, each from a new empty directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class RuleTestBase : IDisposable
{
    private readonly string previousDirectory = Directory.GetCurrentDirectory();
    private readonly CapturingLoggerFactoryAdapter log = new CapturingLoggerFactoryAdapter();

    protected RuleTestBase()
    {
        var directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(directory);
        Directory.SetCurrentDirectory(directory);
        LogManager.Adapter = log;
    }

    protected string LoggedErrors
    {
        get { return string.Join("\n", log.LoggerEvents.Where(e => e.Level == LogLevel.Error).Select(e => e.RenderedMessage)); }
    }

    protected static string SyntaxLog
    {
        get { return File.ReadAllText(Path.Combine("logs", "_debug.parsing.syntax.evollog")); }
    }

    // What a rule's debug statements print while it runs.
    protected static string DebugOutput(Action run)
    {
        var output = new StringWriter();
        var listener = new TextWriterTraceListener(output);
        Trace.Listeners.Add(listener);
        try { run(); } finally { Trace.Listeners.Remove(listener); }
        listener.Flush();
        return output.ToString();
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(previousDirectory);
    }
}
