namespace De.Lantavo.Common
{
    /// <summary>
    /// A device that <see cref="LantavoTracer"/> writes its trace lines to.
    /// </summary>
    public interface ILantavoTracerOutputDevice
    {
        string Name { get; }

        bool IsWritable();

        void WriteTrace(string line);

        void Update();

        void Flush();

        void Open();

        void Close();
    }
}
