/*
 * Holds a single SemaphoreSlim built from the given initial and maximum counts and exposes it for
 * direct waiting and releasing.
 */
namespace De.Lantavo.Common {
  using System.Threading;

  /// <summary>
  /// Wrapper class encapsulating a System.Threading.SemaphoreSlim
  /// for usage such thas .NET 3.5 can use that class. 
  /// The class has been deprecated with .NET 4.0 and onwards, AVOID USING THIS.
  /// </summary>
  public class LantavoSemaphore {
        /// <summary>
        /// Construct a SemaphoreSlim wrapper instance using 
        /// number of initial entries and number of maximum entries.
        /// </summary>
        public LantavoSemaphore(int initialCount, int maxCount) {
            // SemaphoreSlim throws ArgumentOutOfRangeException for a negative initialCount, an
            // initialCount above maxCount, or a maxCount of zero or less.
            this.Semaphore = new SemaphoreSlim(initialCount, maxCount);
        }

        /// <summary>
        /// SemaphoreSlim instance encapsulated in this class.
        /// </summary>
        public SemaphoreSlim Semaphore { get; private set; }
  }
}
