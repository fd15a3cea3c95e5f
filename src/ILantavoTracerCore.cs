using System;
using System.Collections.Generic;
using System.Reflection;

namespace De.Lantavo.Common
{
    /// <summary>
    /// The platform side of <see cref="LantavoTracer"/>: its setting, its output devices, stack and thread
    /// information, and the log files.
    /// </summary>
    public interface ILantavoTracerCore
    {
        LantavoTracerSetting TracerSetting { get; }

        IReadOnlyList<string> TraceFilePaths { get; }

        string StackTrace { get; }

        IEnumerable<ILantavoTracerOutputDevice> OutputDevices { get; }

        Tuple<int, string> DetermineCurrentThreadInfo();

        string DetermineSourceFromStackFrame(int skipFrames);

        string DetermineSourceFromMethodBase(MethodBase methodBase, bool nameOnly);

        void AppendLogFile(string logFilePath, string[] contents);

        void DeleteLogFile(string logFilePath, bool backup);
    }
}
