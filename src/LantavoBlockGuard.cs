using System;
using System.Threading;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Marks a block of code as running; blocks may nest, and the guard is busy while any of them is open.
    /// </summary>
    public class LantavoBlockGuard
    {
        private int _count;

        public bool Busy
        {
            get { return Volatile.Read(ref _count) > 0; }
        }

        public IDisposable EnterBlock()
        {
            Interlocked.Increment(ref _count);
            return new Block(this);
        }

        private sealed class Block : IDisposable
        {
            private LantavoBlockGuard _guard;

            public Block(LantavoBlockGuard guard)
            {
                _guard = guard;
            }

            public void Dispose()
            {
                LantavoBlockGuard guard = Interlocked.Exchange(ref _guard, null);
                if (guard != null)
                {
                    Interlocked.Decrement(ref guard._count);
                }
            }
        }
    }
}
