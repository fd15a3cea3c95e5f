using System;
using System.IO;
using System.Text;

namespace De.Lantavo.Common
{
	/// <summary>
	/// Writes the trace lines of <see cref="LantavoTracer"/> to one file; lines are appended to an existing file.
	/// </summary>
	public sealed class LantavoTracerFileOutputDevice : ILantavoTracerOutputDevice, IDisposable
	{
		private StreamWriter _writer;


		/// <param name="filePath">Path of the trace file.</param>
		public LantavoTracerFileOutputDevice(string filePath)
		{
			if (string.IsNullOrWhiteSpace(filePath)) { throw new ArgumentNullException(nameof(filePath)); }
			FilePath = Path.GetFullPath(filePath);
		}


		public string FilePath { get; }


		public string Name
		{
			get { return FilePath; }
		}


		public bool IsWritable()
		{
			return _writer != null;
		}


		/// <summary>
		/// Opens (or creates) the file and its folder for appending; other processes may read it meanwhile.
		/// </summary>
		public void Open()
		{
			if (_writer != null) { return; }
			string directory = Path.GetDirectoryName(FilePath);
			if (!string.IsNullOrEmpty(directory)) { Directory.CreateDirectory(directory); }
			var stream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
			_writer = new StreamWriter(stream, new UTF8Encoding(false));
		}


		public void WriteTrace(string line)
		{
			_writer?.WriteLine(line);
		}


		/// <summary>
		/// A file needs nothing after a write; the lines reach it by <see cref="Flush"/> or <see cref="Close"/>.
		/// </summary>
		public void Update()
		{
		}


		public void Flush()
		{
			_writer?.Flush();
		}


		public void Close()
		{
			if (_writer == null) { return; }
			_writer.Flush();
			_writer.Dispose();
			_writer = null;
		}


		public void Dispose()
		{
			Close();
		}
	}
}
