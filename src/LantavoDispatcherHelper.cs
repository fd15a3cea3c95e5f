/*
 * Keeps one process-wide ILantavoDispatcher and forwards every Run call to its RunAsync with
 * three arguments: forceAsync, isLowPriority and the callback. Initialize installs the dispatcher
 * at most once and Reset clears it, both atomically, so a new one can be installed afterwards. The
 * NormalPriority overloads pass false for low priority and, when no forceAsync is given, false for
 * that too. Initialize must come first, since until then every Run call dereferences a null field.
 */
using De.Lantavo.Common.Model;
using System;
using System.Threading.Tasks;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Provides helper methods for dispatching tasks and callbacks (action and functions).
    /// </summary>
    public static class LantavoDispatcherHelper
    {
        /// <summary>
        /// Shared by all callers of this static class and written only through Interlocked
        /// operations, so concurrent Initialize calls leave exactly one winner.
        /// </summary>
        private static ILantavoDispatcher _dispatcher;

        /// <summary>
        /// Gets the dispatcher.
        /// </summary>
        /// <value>
        /// The dispatcher.
        /// </value>
        public static ILantavoDispatcher Dispatcher
        {
            get
            {
                // Null before Initialize and after Reset; callers can test it to see whether
                // dispatching is available.
                return _dispatcher;
            }
        }

        /// <summary>
        /// Initializes the dispacher helper with a <see cref="ILantavoDispatcher"/> instance.
        /// </summary>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <returns>
        /// <c>true</c> if the initialization succeeded; otherwise, <c>false</c> (already initialized).
        /// </returns>
        /// <exception cref="System.ArgumentNullException">dispatcher</exception>
        public static bool Initialize(ILantavoDispatcher dispatcher)
        {
            // Rejecting null matters here: CompareExchange with a null value on an empty field
            // would report success while installing nothing.
            if (dispatcher == null)
            {
                throw new ArgumentNullException(nameof(dispatcher));
            }
            // Sets the field only if it is still null, and returns true when the previous value
            // was null. For example, Initialize(a) then Initialize(b) gives true then false, and a
            // stays installed.
            return (System.Threading.Interlocked.CompareExchange(ref _dispatcher, dispatcher, null) == null);
        }

        /// <summary>
        /// Resets the dispatcher.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the dispatcher was reset; otherwise, <c>false</c> (wasn't initialized).
        /// </returns>
        public static bool Reset()
        {
            // Exchange returns the old value, so the result is true only if a dispatcher was
            // actually removed; a second Reset returns false.
            return (System.Threading.Interlocked.Exchange(ref _dispatcher, null) != null);
        }

        /// <summary>
        /// Executes the callback on the main/UI thread with normal priority (<see cref="LantavoDispatcherPriority.NormalPriority"/>).
        /// </summary>
        /// <param name="callback">The callback.</param>
        public static Task RunNormalPriorityAsync(Action callback)
        {
            // These methods are not async, so with no dispatcher installed the
            // NullReferenceException reaches the caller directly instead of being stored in a
            // returned task.
            return _dispatcher.RunAsync(false, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <param name="forceAsync">if set to <c>true</c>, the callback will always be run asynchronously (independent of what thread the task is created).; otherwise, it doesn't have to be async.</param>
        /// <param name="callback">The callback.</param>
        public static Task RunNormalPriorityAsync(bool forceAsync, Action callback)
        {
            // forceAsync is passed through unchanged; only the priority is fixed to normal
            // (false).
            return _dispatcher.RunAsync(forceAsync, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <param name="forceAsync">if set to <c>true</c>, the callback will always be run asynchronously (independent of what thread the task is created).; otherwise, it doesn't have to be async.</param>
        /// <param name="isLowPriority">if set to <c>true</c> [is low priority].</param>
        /// <param name="callback">The callback.</param>
        public static Task RunPriorityAsync(bool forceAsync, bool isLowPriority, Action callback)
        {
            // The most general Action overload; the other two are this call with one or two
            // arguments fixed to false.
            return _dispatcher.RunAsync(forceAsync, isLowPriority, callback);
        }

        /// <summary>
        /// Executes the callback on the main/UI thread with normal priority (<see cref="LantavoDispatcherPriority.NormalPriority"/>).
        /// </summary>
        /// <param name="callback">The callback.</param>
        public static Task RunNormalPriorityAsync(Func<Task> callback)
        {
            // Overload resolution prefers this Func<Task> version over the Action one for async
            // lambdas, so the dispatcher receives the returned task rather than an async void
            // delegate.
            return _dispatcher.RunAsync(false, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <param name="forceAsync">if set to <c>true</c>, the callback will always be run asynchronously (independent of what thread the task is created).; otherwise, it doesn't have to be async.</param>
        /// <param name="callback">The callback.</param>
        public static Task RunNormalPriorityAsync(bool forceAsync, Func<Task> callback)
        {
            return _dispatcher.RunAsync(forceAsync, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <param name="forceAsync">if set to <c>true</c>, the callback will always be run asynchronously (independent of what thread the task is created).; otherwise, it doesn't have to be async.</param>
        /// <param name="isLowPriority">if set to <c>true</c> [is low priority].</param>
        /// <param name="callback">The callback.</param>
        public static Task RunPriorityAsync(bool forceAsync, bool isLowPriority, Func<Task> callback)
        {
            // Same mapping as the Action version; the callback's task is handed to the
            // dispatcher's Func<Task> RunAsync.
            return _dispatcher.RunAsync(forceAsync, isLowPriority, callback);
        }

        /// <summary>
        /// Executes the callback on the main/UI thread with normal priority (<see cref="LantavoDispatcherPriority.NormalPriority"/>).
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunNormalPriorityAsync<TResult>(Func<TResult> callback)
        {
            // The explicit type argument binds to the dispatcher's generic RunAsync, whose
            // Task<TResult> this method returns unchanged.
            return _dispatcher.RunAsync<TResult>(false, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="forceAsync">
        /// if set to <c>true</c>, the callback will always be run asynchronously (independent of
        /// what thread the task is created).; otherwise, it doesn't have to be async.
        /// </param>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunNormalPriorityAsync<TResult>(bool forceAsync, Func<TResult> callback)
        {
            return _dispatcher.RunAsync<TResult>(forceAsync, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="forceAsync">
        /// if set to <c>true</c>, the callback will always be run asynchronously (independent of
        /// what thread the task is created).; otherwise, it doesn't have to be async.
        /// </param>
        /// <param name="isLowPriority">if set to <c>true</c> [is low priority].</param>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunPriorityAsync<TResult>(bool forceAsync, bool isLowPriority, Func<TResult> callback)
        {
            // General form for callbacks that return a value directly; both flags come straight
            // from the caller.
            return _dispatcher.RunAsync<TResult>(forceAsync, isLowPriority, callback);
        }

        /// <summary>
        /// Executes the callback on the main/UI thread with normal priority (<see cref="LantavoDispatcherPriority.NormalPriority"/>).
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunNormalPriorityAsync<TResult>(Func<Task<TResult>> callback)
        {
            // For callbacks that return Task<TResult>; the dispatcher gets the callback itself,
            // and its task is returned unchanged.
            return _dispatcher.RunAsync<TResult>(false, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="forceAsync">
        /// if set to <c>true</c>, the callback will always be run asynchronously (independent of
        /// what thread the task is created).; otherwise, it doesn't have to be async.
        /// </param>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunNormalPriorityAsync<TResult>(bool forceAsync, Func<Task<TResult>> callback)
        {
            return _dispatcher.RunAsync<TResult>(forceAsync, false, callback);
        }

        /// <summary>
        /// Asynchronously executes the callback on the main/UI thread and returns the task for that operation.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="forceAsync">
        /// if set to <c>true</c>, the callback will always be run asynchronously (independent of
        /// what thread the task is created).; otherwise, it doesn't have to be async.
        /// </param>
        /// <param name="isLowPriority">if set to <c>true</c> [is low priority].</param>
        /// <param name="callback">The callback.</param>
        public static Task<TResult> RunPriorityAsync<TResult>(bool forceAsync, bool isLowPriority, Func<Task<TResult>> callback)
        {
            // Most general overload; every Run method here reduces to one of four RunAsync shapes:
            // Action, Func<Task>, Func<TResult> and Func<Task<TResult>>.
            return _dispatcher.RunAsync<TResult>(forceAsync, isLowPriority, callback);
        }
    }
}
