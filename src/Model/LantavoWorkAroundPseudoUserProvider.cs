/*
 * Runs actions through an async dispatcher given at construction. The constructor rejects a null
 * dispatcher and ExecuteAsync rejects a null action. ExecuteAsync then returns the dispatcher's
 * task without awaiting it.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace De.Lantavo.Common.Model
{
    public class LantavoWorkAroundPseudoUserProvider
    {
        private Func<Action, Task> _dispatchAsync;

        public LantavoWorkAroundPseudoUserProvider(Func<Action, Task> dispatchAsync)
        {
            if (dispatchAsync == null)
                throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => dispatchAsync));

            _dispatchAsync = dispatchAsync;
        }

        public Task ExecuteAsync(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => action));

            // The dispatcher decides where and when the action runs; this method adds no
            // scheduling of its own.
            return _dispatchAsync(action);
        }
    }
}
