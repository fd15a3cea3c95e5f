/*
 * Forwards each action to a dispatch function given at construction, and rejects a null function
 * or a null action with ArgumentNullException. The task it returns is whatever the dispatcher
 * returns.
 */
using System;
using System.Threading.Tasks;

namespace De.Lantavo.Common.Model
{
    public class LantavoWorkaroundPseudoUserProvider
    {
        private Func<Action, Task> _dispatchAsync;

        public LantavoWorkaroundPseudoUserProvider(Func<Action, Task> dispatchAsync)
        {
            if (dispatchAsync == null)
            {
                throw new ArgumentNullException(nameof(dispatchAsync));
            }

            _dispatchAsync = dispatchAsync;
        }

        public Task ExecuteAsync(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            // Nothing wraps or awaits the call here, so the dispatcher's task and any exception it
            // throws reach the caller unchanged.
            return _dispatchAsync(action);
        }
    }
}
