using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;



namespace De.Lantavo.Common
{
	public static class LantavoTracer
	{
// --- Constants
		public static readonly string DebugMessagePrefix = ">>>>>> " + typeof(LantavoTracer).Name;

		private static readonly Dictionary<LantavoTraceLevels, char> TraceLevelCharacters = new Dictionary<LantavoTraceLevels, char>
		{
			{LantavoTraceLevels.Exception, 'X'},
			{LantavoTraceLevels.Error, 'E'},
			{LantavoTraceLevels.Warning, 'W'},
			{LantavoTraceLevels.Info, 'I'},
			{LantavoTraceLevels.Method, 'M'},
			{LantavoTraceLevels.Debug, 'D'},
			{LantavoTraceLevels.Dev, 'V'},
			{LantavoTraceLevels.Test, 'T'},
			{LantavoTraceLevels.Zero, '-'}
		};

		private const char TraceFieldDelimiter = '|';
		private const string TraceDateTimeFormat = "dd.MM.yyyy  HH:mm:ss.fff";
		private const char RelevantTimepointIndicator = '_';
		private const char NonRelevantTimepointIndicator = '^';
		private const string prefixTCH = "!!! TCH";
		private static readonly string _StringForGetStackTraceMethod = typeof(LantavoTracer) + ".GetStackTraceLines";

		/// <summary>
		/// Devices need explicit locking since not everybody has thread safe write operations.
		/// We can't have this in our main device list since we want to Dispose() them and Dispose() is not thread safe.
		/// </summary>
		private static readonly ConcurrentDictionary<ILantavoTracerOutputDevice, object> _deviceLocks = new ConcurrentDictionary<ILantavoTracerOutputDevice, object>();
		private static readonly ConcurrentDictionary<string, long> _callCounters = new ConcurrentDictionary<string, long>();
		// If value in tuple is false, tracing is disabled.
		private static readonly ConcurrentDictionary<Guid, Tuple<string, bool, DateTime>> _dictionaryForTraceDevSpanKey = new ConcurrentDictionary<Guid, Tuple<string, bool, DateTime>>();

		private const string _formatForTraceDevTimeSpan = "G";
		private const string _formatForTraceDevMilliseconds = "F";
		private const int _precisionForTraceDevMilliseconds = 0;


// --- Properties
		public static bool IsInitialized
		{
			get	{	return TracerCore != null;	}
		}
		
		
		
		public static LantavoTracerSetting Setting
		{
			get {	return TracerCore == null ? (LantavoTracerSetting)null : TracerCore.TracerSetting;	}
		}
		
		
		
		public static IReadOnlyList<string> TraceFilePaths
		{
			get {	return TracerCore == null ? null : TracerCore.TraceFilePaths;	}
		}
		
		
		
		public static ILantavoTracerCore TracerCore { get; private set; } = null;


// --- Tracing Interface

		/// Trace methods with variable skipped frames count.
		/// 
		/// <param name="skipFrames">Number of stack frames to skip.</param>
		/// <param name="level">Trace level.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Trace(short skipFrames, LantavoTraceLevels level, string issue, params object[] parameters) { TraceLines(1 + skipFrames, level, issue, parameters); }
		/// <param name="skipFrames">Number of stack frames to skip.</param>
		/// <param name="level">Trace level.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Trace(short skipFrames, LantavoTraceLevels level, string[] issueLines) { TraceLines(1 + skipFrames, level, issueLines); }

		/// Main trace methods.
		/// Attribute [DebuggerStepThrough] not to be used here.
		/// 
		/// <param name="level">Trace level.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Trace(LantavoTraceLevels level, string issue, params object[] parameters) { TraceLines(1, level, issue, parameters); }
		/// <param name="level">Trace level.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Trace(LantavoTraceLevels level, string[] issueLines) { TraceLines(1, level, issueLines); }

		/// Methods for tracing at specific log level.
		/// Attribute [DebuggerStepThrough] not to be used here.
		/// 
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethod(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Method, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethod(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Method, issueLines); }

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceDebug(string issue, params object[] parameters) 
		{ 
		}
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceDebug(string[] issueLines) 
		{
		}

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceDev(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Dev, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceDev(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Dev, issueLines); }

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceInfo(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Info, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceInfo(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Info, issueLines); }

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceWarning(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Warning, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceWarning(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Warning, issueLines); }

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceError(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Error, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceError(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Error, issueLines); }

		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceThisCannotHappen(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Error, issue == null ? prefixTCH : prefixTCH + ": " + issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceThisCannotHappen(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Error, issueLines == null || !issueLines.Any() ? new[] {prefixTCH} : MakeLines("!!! TCH:", issueLines)); }

		/// Exception tracing methods.
		/// Attribute [DebuggerStepThrough] not to be used here.
		/// 
		/// <remarks>
		/// Intended usage: catch (Exception ex) { LantavoTracer.TraceException(ex, "Error X occured while performing action Y."); }
		/// </remarks>
		/// 
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Exception, issue, parameters); }
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(string[] issueLines) { TraceLines(1, LantavoTraceLevels.Exception, issueLines); }

		/// <param name="ex">Exception to trace.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(this Exception ex, string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Exception, ex, issue, parameters); }
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(Exception ex, string[] issueLines) { TraceLines(1, LantavoTraceLevels.Exception, ex, issueLines); }

		/// <param name="ex">Exception to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(this Exception ex) { TraceLines(1, LantavoTraceLevels.Exception, ex); }

		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(LantavoTraceLevels level, Exception ex, string issue, params object[] parameters) { TraceLines(1, level, ex, issue, parameters); }
		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(LantavoTraceLevels level, Exception ex, string[] issueLines) { TraceLines(1, level, ex, issueLines); }

		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceException(LantavoTraceLevels level, Exception ex) { TraceLines(1, level, ex); }

		/// <param name="ex">Exception to trace.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(Exception ex, string issue, params object[] parameters) { TraceLines(1, LantavoTraceLevels.Exception, ExceptionMessageLine(ex), issue, parameters); }
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(Exception ex, string[] issueLines) { TraceLines(1, LantavoTraceLevels.Exception, MakeLines(ExceptionMessageLine(ex), issueLines)); }

		/// <param name="ex">Exception to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(Exception ex) { TraceLines(1, LantavoTraceLevels.Exception, ExceptionMessageLine(ex)); }

		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(LantavoTraceLevels level, Exception ex, string issue, params object[] parameters) { TraceLines(1, level, ExceptionMessageLine(ex), issue, parameters); }
		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		/// <param name="issueLines">Issue to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(LantavoTraceLevels level, Exception ex, string[] issueLines) { TraceLines(1, level, MakeLines(ExceptionMessageLine(ex), issueLines)); }

		/// <param name="level">Trace level.</param>
		/// <param name="ex">Exception to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionMessageAndType(LantavoTraceLevels level, Exception ex) { TraceLines(1, level, ExceptionMessageLine(ex)); }

		/// Tries to detect a certain type of expected exception and reports it as (quite) normal operation.
		/// 
		/// <param name="ex">Exception to trace.</param>
		/// <param name="traceMessageAndType">Parameter indicating wheter a message in the first line and type in the following line is traced.</param>
		/// <param name="traceIssueWithException">Parameter indicating wheter to trace issue additionally.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionOrWarning<T>(Exception ex, bool traceMessageAndType, bool traceIssueWithException, string issue, params object[] parameters) where T : Exception
		{
			if (TryWhetherIs<T>(ex, out string typeName))
			{
				TraceLines(1, LantavoTraceLevels.Warning, typeName + (issue != null ? ": " + issue : ""), parameters);
				return;
			}
			if (traceMessageAndType)
			{
				if (traceIssueWithException) {TraceLines(1, LantavoTraceLevels.Exception, ExceptionMessageLine(ex), issue, parameters);} else {TraceLines(1, LantavoTraceLevels.Exception, ExceptionMessageLine(ex));}
			}
			else
			{
				if (traceIssueWithException) {TraceLines(1, LantavoTraceLevels.Exception, ex, issue, parameters);} else {TraceLines(1, LantavoTraceLevels.Exception, ex);}
			}
		}

		/// Tries to detect a certain type of expected exception and reports it as (quite) normal operation.
		/// 
		/// <param name="ex">Exception to trace.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceExceptionOrCaughtWarning<T>(Exception ex) where T : Exception
		{
			if (TryWhetherIs<T>(ex, out string typeName))
			{
				TraceLines(1, LantavoTraceLevels.Warning, typeName + ": Caught.");
				return;
			}
			TraceLines(1, LantavoTraceLevels.Exception, ex);
		}


		/// Start a tracing stopwatch to later be stopped by the corresponding TraceDevStop().
		/// 
		/// <param name="spanName">Name of span to measure.</param>
		/// <param name="isEnabled">Indicates wheter tracing is enabled.</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		/// <returns>A unique identifier to successfully invoke a stopping method.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Guid TraceDevStart(string spanName, bool isEnabled, string issue, params object[] parameters)
		{
			string composedIssue = Format(issue, parameters);
			return TraceDevAddSpanKey(1, spanName, isEnabled, composedIssue);
		}

		/// Intermediate measurement on the stopwatch started by TraceDevStart() without stopping the stopwatch.
		/// 
		/// <param name="spanKey">Unique identifier as returned by TraceDevStart().</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		/// <returns>A time multiple measurements difference for the inital start.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeSpan? TraceDevShow(Guid? spanKey, string issue, params object[] parameters)
		{
			string composedIssue = Format(issue, parameters);
			return TraceDevRemoveOrGetSpanKey(1, spanKey, false, 0, composedIssue);
		}
		/// <param name="precision">Display precision on milliseconds.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeSpan? TraceDevShow(Guid? spanKey, int precision, string issue, params object[] parameters)
		{
			string composedIssue = Format(issue, parameters);
			return TraceDevRemoveOrGetSpanKey(1, spanKey, false, precision, composedIssue);
		}

		/// Single measurement on the stopwatch started by TraceDevStart() including stopping the stopwatch.
		/// 
		/// <param name="spanKey">Unique identifier as returned by TraceDevStart().</param>
		/// <param name="issue">Issue to trace.</param>
		/// <param name="parameters">Optional parameters to issue.</param>
		/// <returns>A time multiple measurements difference for the inital start.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeSpan? TraceDevStop(Guid? spanKey, string issue, params object[] parameters)
		{
			string composedIssue = Format(issue, parameters);
			return TraceDevRemoveOrGetSpanKey(1, spanKey, true, 0, composedIssue);
		}
		/// <param name="precision">Display precision on milliseconds.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeSpan? TraceDevStop(Guid? spanKey, int precision, string issue, params object[] parameters)
		{
			string composedIssue = Format(issue, parameters);
			return TraceDevRemoveOrGetSpanKey(1, spanKey, true, precision, composedIssue);
		}


		/// <param name="spanName">Name of span.</param>
		/// <returns>For backward compatibility, returns null if the number of stopwatches issued with the passed name is not exactly 1.</returns>
		public static Guid? GetSingleSpanKey(string spanName) { return DoGetSingleSpanKey(spanName); }

		/// <param name="spanName">Name of span.</param>
		/// <returns>Returns empty collection if there is no stopwatch issued with the passed name.</returns>
		public static IEnumerable<Guid> GetSpanKeys(string spanName) { return DoGetSpanKeys(spanName); }

		/// <param name="format">Format string.</param>
		/// <param name="args">Arguments to format string.</param>
		/// <returns>Formatted string.</returns>
		public static string Format(string format, params object[] args) { return LantavoNewToolsPortable.InvariantGuardedFormat(format, args); }
		/// <param name="dateTime">DateTime.</param>
		/// <returns>Formatted string.</returns>
		public static string Format(DateTime dateTime) { return dateTime.ToString(TraceDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }


		/// Use this method's result (via subsequent TraceThisCannotHappen() calls) in a finally block in order to determine
		/// where the surrounding protected code should/could have been left by an uncaught exception.
		/// Alternative solution for use outside of finally blocks to get heads up about functional mismatching to a certain extent:
		/// bool hasActuallyReachedAssumption = true; ... ; hasActuallyReachedAssumption = ...; ... ; if (!hasActuallyReachedAssumption) TraceThisCannotHappen() else TraceException(ex);
		/// <returns>Array (1..n) of strings containing a stack trace excerpt from a call GetStackTraceLines() until where that method was called.</returns>		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] GetStackTraceLines()
		{
			if (TracerCore == null) { return new[] { "   at ??? (Tracer not initialized.)" }; }

			string[] stackTraceLinesAfterGivenMethod = null;
			string stackTrace = TracerCore.StackTrace;
			if (!string.IsNullOrEmpty(stackTrace))
			{
				int givenMethodNameIndex = stackTrace.IndexOf(_StringForGetStackTraceMethod, 0, StringComparison.Ordinal);
				if (givenMethodNameIndex >= 0)
				{
					int givenMethodNameLineEndIndex = stackTrace.IndexOf(Environment.NewLine, givenMethodNameIndex, StringComparison.Ordinal);
					if (givenMethodNameLineEndIndex >= 0)
					{
						stackTrace = stackTrace.Substring(givenMethodNameLineEndIndex + Environment.NewLine.Length);
						if (!string.IsNullOrEmpty(stackTrace)) { stackTraceLinesAfterGivenMethod = stackTrace.SplitLines(false); }
					}
				}
			}
			return stackTraceLinesAfterGivenMethod ?? (new[] { stackTrace ?? string.Empty });
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, string issue, object[] parameters) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, Format(issue, parameters)); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, string issueLine, string issue, object[] parameters) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, issueLine, Format(issue, parameters)); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, string issueLine) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, issueLine); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, string[] issueLines) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, issueLines); } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, Exception ex, string issue, object[] parameters) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, ex, Format(issue, parameters)); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, Exception ex, string issueLine) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, ex, issueLine); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, Exception ex, string[] issueLines) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, ex, issueLines); } }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceLines(int skipFrames, LantavoTraceLevels level, Exception ex) { if (MustTrace(level)) { DoTraceLines(1 + skipFrames, level, ex, new string[] { }); } }


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DoTraceLines(int skipFrames, LantavoTraceLevels level, params string[] issueLines)
		{
			if (issueLines == null || issueLines.Length == 0) { return; }
			ILantavoTracerCore tracerCore = TracerCore;
			if (tracerCore == null) { return; }

			TraceLineInfo traceLineInfo = new TraceLineInfo(level, tracerCore.DetermineCurrentThreadInfo());
			DoTraceLines(ComposeTraceLines(relevantTimepoint: true, traceLineInfo, tracerCore.DetermineSourceFromStackFrame(1 + skipFrames), issueLines));
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DoTraceLines(int skipFrames, LantavoTraceLevels level, Exception ex, params string[] issueLines)
		{
			TraceLineInfo traceLineInfo = new TraceLineInfo(level, TracerCore.DetermineCurrentThreadInfo());
			List<string> traceLines = new List<string>();
			traceLines.AddRange(ComposeTraceLines(relevantTimepoint: true, traceLineInfo, TracerCore.DetermineSourceFromStackFrame(1 + skipFrames), ExceptionMessageLines(ex)));
			if (ex != null)
			{
				Stack<Exception> exceptionStack = new Stack<Exception>();
				exceptionStack.Push(ex);
				Exception innerEx = ex.InnerException;
				int i = innerEx == null ? -1 : 1;
				while (innerEx != null)
				{
					exceptionStack.Push(innerEx);
					innerEx = innerEx.InnerException;
					i++;
				}
				foreach (Exception exception in exceptionStack)
				{
					i--;
					if (i >= 0) { traceLines.AddRange(ComposeTraceLines(relevantTimepoint: false, traceLineInfo, Format("   [{0}Exception {1,2}]", i > 0 ? "Inner" : "Outer", i), ExceptionMessageLines(exception))); }
					if (exception.StackTrace == null) { continue; }
					int j = 0;
					foreach (string stackTraceLine in exception.StackTrace.SplitLines(false))
					{
						traceLines.Add(ComposeTraceLine(relevantTimepoint: false, traceLineInfo, Format("     [StackTrace {0,2}]  ", j), stackTraceLine));
						j++;
					}
				}
			}
			if (issueLines != null) { traceLines.AddRange(ComposeTraceLines(traceLineInfo, issueLines)); }
			DoTraceLines(traceLines.ToArray());
		}


		private static void DoTraceLines(params string[] lines)
		{
			ExecuteDeviceAction(device => { if (device.IsWritable()) { foreach (string line in lines) { device.WriteTrace(line); } device.Update(); if (Setting != null && Setting.DirectFlush) { device.Flush(); } } }, Format("Trying to trace: {0}", lines.FirstOrDefault()));
		}


		/// <param name="ex">Exception.</param>
		/// <returns>WCF suited FaultreasonText as per link https://msdn.microsoft.com/en-us/library/microsoft.servicemodel.faultreason.gettext.aspx</returns>
		private static string ExceptionMessage(Exception ex)
		{
			if (ex is System.Runtime.InteropServices.SEHException seh) { return Format("{1}{0}(HRESULT: {2})", Environment.NewLine, seh.Message, seh.HResult); }
			return Format("{1}{0}[{2}]", Environment.NewLine, ex == null ? null : ex.Message, ex?.GetType().FullName ?? "Null");
		}


		/// <param name="ex">Exception.</param>
		private static string ExceptionMessageLine(Exception ex) { return ExceptionMessage(ex).FlatLine(); }


		/// <param name="ex">Exception.</param>
		/// <returns>Array (1..n) of strings containing the message and type.</returns>
		private static string[] ExceptionMessageLines(Exception ex) { return ExceptionMessage(ex).SplitLines(); }


		/// <param name="obj">Object to check.</param>
		private static bool TryWhetherIs<T>(object obj, out string typeName)
		{
			typeName = typeof(T).Name;
			if (obj != null)
			{
				string objTypeName = obj.GetType().Name;
				if (objTypeName != typeName) { typeName += " [" + objTypeName + "]"; }
			}
			return (obj is T);
		}


		private static string[] MakeLines(string line, IEnumerable<string> lines)
		{
			List<string> allLines = new List<string>();
			if (line != null) { allLines.Add(line); }
			if (lines != null) { allLines.AddRange(lines); }
			return allLines.ToArray();
		}


		private static string ComposeTraceLine(bool relevantTimepoint, TraceLineInfo traceLineInfo, string source, string issue)
		{
			char levelCharacter;
			TryGetCharByTraceLevel(traceLineInfo.Level, out levelCharacter);
			return Format("{0}{7}{1}{7}{2}{7}{3:0000}{7}{4}{7}{5}{7}{6}", relevantTimepoint ? RelevantTimepointIndicator : NonRelevantTimepointIndicator, Format(traceLineInfo.DateTime), levelCharacter, traceLineInfo.ThreadId, traceLineInfo.ThreadName ?? "<null>", source, issue, TraceFieldDelimiter);
		}


		private static string[] ComposeTraceLines(bool relevantTimepoint, TraceLineInfo traceLineInfo, string source, IEnumerable<string> issues)
		{
			if (issues == null) { return null; }
			if (issues.Any()) { return MakeLines(ComposeTraceLine(relevantTimepoint, traceLineInfo, source, issues.First()), ComposeTraceLines(traceLineInfo, issues.Skip(1))); }
			return new string[] { };
		}


		private static string[] ComposeTraceLines(TraceLineInfo traceLineInfo, IEnumerable<string> issues)
		{
			if (issues == null) { return null; }
			return issues.Select(issue => ComposeTraceLine(relevantTimepoint: false, traceLineInfo, string.Empty, issue)).ToArray();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Guid TraceDevAddSpanKey(int skipFrames, string spanName, bool isEnabled, string issue)
		{
			// See MS suggestion on tracing stopwatch implementation at https://msdn.microsoft.com/de-de/library/system.diagnostics.stopwatch(v=vs.120).aspx.
			Guid spanKey = Guid.NewGuid();
			spanName = spanName ?? spanKey.ToString();
			try
			{
				if (_dictionaryForTraceDevSpanKey.TryAdd(spanKey, new Tuple<string, bool, DateTime>(spanName, isEnabled, DateTime.Now))) { TraceDevSpanMessageWithIssue(1 + skipFrames, spanName, isEnabled, null, issue); }
				else { TraceDevSpanMessageWithIssue(1 + skipFrames, spanName, isEnabled: true, spanMessage: Format("key {0} already started", spanKey), issue: issue); }
			}
			catch (OverflowException) { TraceDevSpanMessageWithIssue(1 + skipFrames, spanName, isEnabled: true, spanMessage: Format("too many keys (more than {0})", _dictionaryForTraceDevSpanKey.Count), issue: issue); }
			return spanKey;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TimeSpan? TraceDevRemoveOrGetSpanKey(int skipFrames, Guid? spanKey, bool remove, int precision, string issue)
		{
			if (spanKey == null)
			{
				TraceDevSpanMessageWithIssue(1 + skipFrames, spanName: null, isEnabled: true, spanMessage: "key null", issue: issue);
				return null;
			}
			if ((remove) ? _dictionaryForTraceDevSpanKey.TryRemove(spanKey.Value, out var spanKeyInfo) : _dictionaryForTraceDevSpanKey.TryGetValue(spanKey.Value, out spanKeyInfo))
			{
				string spanName = spanKeyInfo.Item1;
				bool isEnabled = spanKeyInfo.Item2;
				DateTime startDateTime = spanKeyInfo.Item3;
				TimeSpan timeSpan = DateTime.Now - startDateTime;
				if (precision < 0) { TraceDevSpanMessageWithIssue(1 + skipFrames, spanName, isEnabled, timeSpan.ToString(_formatForTraceDevTimeSpan, System.Globalization.CultureInfo.InvariantCulture), issue); }
				else { TraceDevSpanMessageWithIssue(1 + skipFrames, spanName, isEnabled, timeSpan.TotalMilliseconds.ToString(_formatForTraceDevMilliseconds + precision, System.Globalization.CultureInfo.InvariantCulture) + " ms", issue); }
				return timeSpan;
			}
			else
			{
				TraceDevSpanMessageWithIssue(1 + skipFrames, null, isEnabled: true, spanMessage: Format("key {0} not started", spanKey.Value), issue);
				return null;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TraceDevSpanMessageWithIssue(int skipFrames, string spanName, bool isEnabled, string spanMessage, string issue)
		{
			if (isEnabled) { TraceLines(1 + skipFrames, LantavoTraceLevels.Dev, "<{0}{1}{2}> {3}", new object[] { spanName ?? "?", spanMessage == null ? null : ": ", spanMessage, issue }); }
		}


		private static Guid? DoGetSingleSpanKey(string spanName)
		{
			try { return _dictionaryForTraceDevSpanKey.Single(kv => (kv.Value != null && kv.Value.Item1 == spanName)).Key; }
			catch (InvalidOperationException) { return null; }
		}


		private static Guid[] DoGetSpanKeys(string spanName)
		{
			return _dictionaryForTraceDevSpanKey.Where(kv => (kv.Value != null && kv.Value.Item1 == spanName)).Select(kv => kv.Key).ToArray();
		}


// --- Configuration

		/// Parses a trace line.
		///
		/// <param name="line">Trace line.</param>
		/// <param name="traceCulture">Culture information for parsing.</param>
		/// <param name="level">Found trace level.</param>
		/// <returns>True, if trace line is successfully parsed.</returns>
		public static bool TryGetTraceLevelFromTraceLine(string line, IFormatProvider traceCulture, out LantavoTraceLevels level)
		{
			return TryParseTraceLine(line, traceCulture, out bool relevantTimepoint, out DateTime dateTime, out level, out int threadId, out string threadName, out string source, out string issue);
		}


		/// Parses a trace line.
		///
		/// <param name="line">Trace line.</param>
		/// <param name="traceCulture">Culture information for parsing.</param>
		/// <param name="relevantTimepoint">Found relevantTimepoint.</param>
		/// <param name="dateTime">Found DateTime.</param>
		/// <param name="level">Found trace level.</param>
		/// <param name="threadId">Found threadId.</param>
		/// <param name="threadName">Found thread name.</param>
		/// <param name="source">Found source.</param>
		/// <param name="issue">Found issue.</param>
		/// <returns>True, if trace line is successfully parsed.</returns>
		public static bool TryParseTraceLine(string line, IFormatProvider traceCulture, out bool relevantTimepoint, out DateTime dateTime, out LantavoTraceLevels level, out int threadId, out string threadName, out string source, out string issue)
		{
			bool canParse = false;
			string[] values = (line ?? string.Empty).Split(TraceFieldDelimiter);
			if (values.Length > 6 && values[0].Length == 1 && values[2].Length == 1)
			{
				StringBuilder issueBuilder = new StringBuilder(values[6]);
				for (int i = 7; i < values.Length; i++)
				{
					issueBuilder.Append(TraceFieldDelimiter);
					issueBuilder.Append(values[i]);
				}
				canParse = true;
				relevantTimepoint = (values[0][0] != NonRelevantTimepointIndicator);
				canParse &= DateTime.TryParseExact(values[1], TraceDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime) || DateTime.TryParse(values[1], traceCulture, System.Globalization.DateTimeStyles.None, out dateTime);
				canParse &= TryGetTraceLevelByChar(values[2][0], out level);
				canParse &= int.TryParse(values[3], out threadId);
				threadName = values[4];
				source = values[5];
				issue = issueBuilder.ToString();
			}
			else
			{
				relevantTimepoint = false;
				dateTime = DateTime.MinValue;
				level = LantavoTraceLevels.Zero;
				threadId = 0;
				threadName = string.Empty;
				source = string.Empty;
				issue = line;
			}
			return canParse;
		}


		public static bool TryGetTraceLevelByChar(char levelCharacter, out LantavoTraceLevels level)
		{
			if (TraceLevelCharacters.TryGetKey(levelCharacter, out level)) { return true; }
			level = LantavoTraceLevels.Zero;
			return false;
		}


		public static bool TryGetCharByTraceLevel(LantavoTraceLevels level, out char levelCharacter)
		{
			if (TraceLevelCharacters.TryGetValue(level, out levelCharacter)) { return true; }
			levelCharacter = TraceLevelCharacters[LantavoTraceLevels.Zero];
			return false;
		}


		public static string GetAdjustedFileName(string fileName, string fileNameAppendage)
		{
			if (fileName == null) { return null; }
			string now = DateTime.Now.Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture);
			fileName = fileName.Replace(TraceFieldDelimiter.ToString(), now);
			fileNameAppendage = fileNameAppendage?.Replace(TraceFieldDelimiter.ToString(), now);

			var appendage = (fileNameAppendage == null) ? "" : "_" + fileNameAppendage;
			return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileNameWithoutExtension(fileName) + appendage + System.IO.Path.GetExtension(fileName));
		}



		public static void Init(ILantavoTracerCore tracerCore)
		{
			if (tracerCore == null) { throw new ArgumentNullException("tracerCore"); }
			if (TracerCore != null)
			{
				TraceLines(skipFrames: 0, level: LantavoTraceLevels.Warning, issueLine: "Tracer already initialized.");
				return;
			}
			foreach (var device in tracerCore.OutputDevices.Where(d => d != null)) { _deviceLocks[device] = new object(); }
			ExecuteDeviceAction(device => device.Open(), "Trying to open device.");
			TracerCore = tracerCore;
			TraceLines(skipFrames: 0, level: LantavoTraceLevels.Zero, issue: "Tracer initialized. (DirectFlush={0})", parameters: new object[] { Setting.DirectFlush });
		}


		public static void Quit()
		{
			if (TracerCore != null)
			{
				DisplayMethodCallCounters();
				TraceLines(skipFrames: 0, level: LantavoTraceLevels.Zero, issueLine: "Quitting tracer.");
				ExecuteDeviceAction(device =>
				                    {
					                    device.Close();
					                    device.DisposeIfDisposable();
				                    }, "Trying to close device.");

				_deviceLocks.Clear();
				_callCounters.Clear();
				TracerCore = null;
			}
		}


		public static void ExecuteDeviceAction(ILantavoTracerOutputDevice device, Action<ILantavoTracerOutputDevice> action, string preface, [CallerMemberName] string callerMemberName = null)
		{
			if (device == null || action == null) { return; }
			ExecuteDeviceAction(device.Name, () => action(device), preface, callerMemberName);
		}


		public static void ExecuteDeviceAction(string deviceName, Action action, string preface, [CallerMemberName] string callerMemberName = null)
		{
			if (action == null) { return; }
			try { action(); }
			catch { }
		}


		private static bool MustTrace(LantavoTraceLevels level)
		{
			if (level == LantavoTraceLevels.Debug) {return false;}
			return (Setting != null && Setting.Tracing && Setting.TraceLevels.HasFlag(level));
		}


		private static void IncrementMethodCallCounter(MethodBase methodBase) { }


		private static void DisplayMethodCallCounters()
		{
		}


		private static void ExecuteDeviceAction(Action<ILantavoTracerOutputDevice> action, string preface, [CallerMemberName] string callerMemberName = null)
		{
			foreach (var kv in _deviceLocks)
			{
				ILantavoTracerOutputDevice device = kv.Key;
				object deviceLock = kv.Value;
				ExecuteDeviceAction(device.Name, () =>
				                                 {
					                                 lock (deviceLock) { action(device); }
				                                 }, preface, callerMemberName);
			}
		}


// --- Method Entry and Exit Tracing

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethodEntry(LantavoTraceLevels level, MethodBase methodBase)
		{
			TraceMethodLine(level, methodBase, "+++ Entry");
			IncrementMethodCallCounter(methodBase);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethodEntry(LantavoTraceLevels level, MethodBase methodBase, string additionalInfo)
		{
			if (string.IsNullOrWhiteSpace(additionalInfo)) { TraceMethodLine(level, methodBase, "+++ Entry"); }
			else { TraceMethodLine(level, methodBase, "+++ Entry " + additionalInfo); }
			IncrementMethodCallCounter(methodBase);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethodExit(LantavoTraceLevels level, MethodBase methodBase, Exception exception) { TraceMethodLine(level, methodBase, "--- Exit with " + (exception == null ? "success" : ("exception: " + exception.MessageAndType()))); }


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceMethodExit(LantavoTraceLevels level, MethodBase methodBase, string additionalInfo, Exception exception, int durationMS)
		{
			if (string.IsNullOrWhiteSpace(additionalInfo)) { TraceMethodLine(level, methodBase, "--- Exit with " + (exception == null ? "success" : "exception: " + exception.MessageAndType()) + " (" + durationMS + " [ms])"); }
			else { TraceMethodLine(level, methodBase, "--- Exit " + additionalInfo + " with " + (exception == null ? "success" : "exception: " + exception.MessageAndType()) + " (" + durationMS + " [ms])"); }
		}


		private static void TraceMethodLine(LantavoTraceLevels level, MethodBase methodBase, string issue)
		{
			if (MustTrace(level))
			{
				TraceLineInfo traceLineInfo = new TraceLineInfo(level, TracerCore.DetermineCurrentThreadInfo());
				DoTraceLines(ComposeTraceLine(relevantTimepoint: true, traceLineInfo, TracerCore.DetermineSourceFromMethodBase(methodBase, nameOnly: false), issue));
			}
		}


// --- Log File

		public static void AppendLogFile(string logFilePath, params string[] contents)
		{
			if (TracerCore == null) { throw new InvalidOperationException("Tracer not initialized."); }
			TracerCore.AppendLogFile(logFilePath, contents);
		}


		public static void DeleteLogFile(string logFilePath, bool backup)
		{
			if (TracerCore == null) { throw new InvalidOperationException("Tracer not initialized."); }
			TracerCore.DeleteLogFile(logFilePath, backup);
		}


		public static void DebugWriteLine(string format, params object[] args) { }


		public static void DebugWriteLineFormattable(FormattableString formattable) { }


		private struct TraceLineInfo
		{
			public DateTime DateTime;
			public int ThreadId;
			public string ThreadName;
			public LantavoTraceLevels Level;


			public TraceLineInfo(LantavoTraceLevels level, Tuple<int, string> threadInfo)
			{
				DateTime = DateTime.Now;
				if (threadInfo != null)
				{
					ThreadId = threadInfo.Item1;
					ThreadName = threadInfo.Item2;
				}
				else
				{
					ThreadId = -1;
					ThreadName = null;
				}
				Level = level;
			}
		}
	}
}
