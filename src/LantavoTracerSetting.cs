namespace De.Lantavo.Common
{
    /// <summary>
    /// What <see cref="LantavoTracer"/> writes: whether it traces at all, which levels, and whether each write is flushed.
    /// </summary>
    public class LantavoTracerSetting
    {
        public bool Tracing { get; set; }

        public LantavoTraceLevels TraceLevels { get; set; }

        public bool DirectFlush { get; set; }
    }
}
