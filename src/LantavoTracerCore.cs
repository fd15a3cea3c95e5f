using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace De.Lantavo.Common
{
	/// <summary>
	/// The core of <see cref="LantavoTracer"/> that writes every trace line into each of the given trace files.
	/// </summary>
	/// <remarks>Intended usage: LantavoTracer.Init(new LantavoTracerCore(setting, traceFilePath)); ... LantavoTracer.Quit();</remarks>
	public class LantavoTracerCore : ILantavoTracerCore
	{
		private readonly LantavoTracerFileOutputDevice[] _devices;


		/// <param name="tracerSetting">Whether and which levels to trace, and whether each write is flushed.</param>
		/// <param name="traceFilePaths">The trace files; one output device is created for each.</param>
		public LantavoTracerCore(LantavoTracerSetting tracerSetting, params string[] traceFilePaths)
		{
			TracerSetting = tracerSetting ?? throw new ArgumentNullException(nameof(tracerSetting));
			_devices = (traceFilePaths ?? new string[] { }).Select(path => new LantavoTracerFileOutputDevice(path)).ToArray();
			TraceFilePaths = _devices.Select(device => device.FilePath).ToArray();
		}


		public LantavoTracerSetting TracerSetting { get; }


		public IReadOnlyList<string> TraceFilePaths { get; }


		public IEnumerable<ILantavoTracerOutputDevice> OutputDevices
		{
			get { return _devices; }
		}


		public string StackTrace
		{
			get { return Environment.StackTrace; }
		}


		public Tuple<int, string> DetermineCurrentThreadInfo()
		{
			Thread thread = Thread.CurrentThread;
			return new Tuple<int, string>(thread.ManagedThreadId, thread.Name);
		}


		/// <param name="skipFrames">Number of frames above the caller of this method to skip.</param>
		public string DetermineSourceFromStackFrame(int skipFrames)
		{
			return DetermineSourceFromMethodBase(new StackFrame(1 + skipFrames, false).GetMethod(), nameOnly: false);
		}


		public string DetermineSourceFromMethodBase(MethodBase methodBase, bool nameOnly)
		{
			if (methodBase == null) { return "<unknown>"; }
			if (nameOnly || methodBase.DeclaringType == null) { return methodBase.Name; }
			return methodBase.DeclaringType.FullName + "." + methodBase.Name;
		}


		public void AppendLogFile(string logFilePath, string[] contents)
		{
			string directory = Path.GetDirectoryName(Path.GetFullPath(logFilePath));
			Directory.CreateDirectory(directory);
			File.AppendAllLines(logFilePath, contents ?? new string[] { });
		}


		/// <param name="logFilePath">The log file.</param>
		/// <param name="backup">If true, the file is not deleted but renamed as given by <see cref="LantavoTracer.GetAdjustedFileName"/> with a time stamp appended.</param>
		public void DeleteLogFile(string logFilePath, bool backup)
		{
			if (!File.Exists(logFilePath)) { return; }
			if (backup) { File.Move(logFilePath, LantavoTracer.GetAdjustedFileName(logFilePath, "|")); }
			else { File.Delete(logFilePath); }
		}
	}
}
