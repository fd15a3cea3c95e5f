using System;
using System.Threading.Tasks;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Runs callbacks on the thread of the user interface. The host program hands an implementation to
    /// <see cref="LantavoDispatcherHelper.Initialize"/>.
    /// </summary>
    public interface ILantavoDispatcher
    {
        Task RunAsync(bool forceAsync, bool isLowPriority, Action callback);

        Task RunAsync(bool forceAsync, bool isLowPriority, Func<Task> callback);

        Task<TResult> RunAsync<TResult>(bool forceAsync, bool isLowPriority, Func<TResult> callback);

        Task<TResult> RunAsync<TResult>(bool forceAsync, bool isLowPriority, Func<Task<TResult>> callback);
    }
}
