using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Class to manage a sequential process.
    /// <para>Steps to use.</para>
    /// <para>- Create it, add some processing steps as sub processes (actions) and start it on demand (paused false).</para>
    /// <para>- Running process could be paused, resumed and rescued (completed immediately).</para>
    /// <para>- It is blocked if some blockers where added on construction and not physically removed yet.</para>
    /// <para>- Adding new blockers pauses the process and may break an ongoing resume.</para>
    /// <para>- Blockers can be removed explicitly by a value at the time or by setting the try resume parameter.</para>
    /// <para>- Removing the last blocker may not resume paused process.</para>
    /// </summary>
    /// <typeparam name="TBlocker">The type of the blocker.</typeparam>
    public class LantavoProcessSynchronizer<TBlocker>
    {
        // *** Behavioral control ***
        private readonly object _syncObject;
        private readonly List<TBlocker> _blockers;
        private readonly Func<Action, Task> _runAsync;
        private readonly Func<LantavoProcessSynchronizer<TBlocker>, Task> _startingTask;
        private readonly Func<LantavoProcessSynchronizer<TBlocker>, Task> _completingTask;
        private readonly ConcurrentDictionary<int, Action> _orderedActions;
        private volatile bool _isPaused;
        private volatile bool _isRunning;
        private volatile bool _isTriggered;
        private volatile int _currentOrderNumber;
        private volatile int _finalOrderNumber;
        /// <summary>
        /// Gets a value indicating whether this instance is process working.
        /// </summary>
        public bool IsProcessRunning { get { return _isRunning; } }
        /// <summary>
        /// Gets a value indicating whether this instance is process paused.
        /// </summary>
        public bool IsProcessPaused { get { return _isPaused; } }

        /// <summary>
        /// Gets a value indicating whether this instance is process completed, allows premature completion.
        /// </summary>
        public bool IsProcessCompleted { get; private set; }

        /// <summary>
        /// Gets the process exception, if an exception has occurred in a sub process.
        /// </summary>
        public Exception ProcessException { get; private set; }

        /// <summary>
        /// Gets the number of orders at which the sub process exception has occurred.
        /// 0 is set when an starting tasks exception had occurred. -1 if there was no process exception.
        /// </summary>
        public int ProcessExceptionOrderNumber { get; private set; }

        /// <summary>Initializes a new instance of the <see cref="LantavoProcessSynchronizer{TBlocker}"/> class.</summary>
        /// <param name="isPaused">if set to <c>true</c> [is paused].</param>
        /// <param name="blockers">The initial blockers.</param>
        /// <param name="runAsync">The action functional to run the sub process.</param>
        /// <param name="startingTask">The action functional to do the starting task before the first sub process.</param>
        /// <param name="completingTask">The action functional to do the completing task after the last sub process.</param>
        public LantavoProcessSynchronizer(
            bool isPaused,
            IEnumerable<TBlocker> blockers,
            Func<Action, Task> runAsync,
            Func<LantavoProcessSynchronizer<TBlocker>, Task> startingTask,
            Func<LantavoProcessSynchronizer<TBlocker>, Task> completingTask)
        {
            this._blockers = blockers != null ? new List<TBlocker>(blockers.Distinct()) : new List<TBlocker>();

            this._runAsync = runAsync ?? ((Action action) => Task.Run(action));
            this._startingTask = startingTask;
            this._completingTask = completingTask;
            this._isPaused = (isPaused || this._blockers.Any());
            this._isRunning = false;
            this._isTriggered = false;
            this.IsProcessCompleted = false;
            this.ResetProcessException();

            this._orderedActions = new ConcurrentDictionary<int, Action>();
            this._currentOrderNumber = -1;
            this._finalOrderNumber = -1;
            this._syncObject = new object();

            // Start immediately if not paused
            if(!this._isPaused) { this.TriggerBackgroundWork(); }
        }

        /// <summary>
        /// Occurs when the process is completed or rescued.
        /// </summary>
        public event EventHandler<EventArgs> ProcessCompleted;
        private void OnProcessCompleted()
        {
            if(!this.IsProcessCompleted)
            {
                this.IsProcessCompleted = true;
                this.ProcessCompleted.Raise(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the sub process. A sub process could have any order and just one of them could be defined as final.
        /// </summary>
        /// <param name="isFinalSubProcess">If sets to <c>true</c> there must not be added another final sub process and the maximum order number have to match this.</param>
        /// <param name="orderNumber">Determines the process position. The sequence number starts and 1 (symbolic for enclosing starting task)
        /// Check the return value in release if condition is <c>false</c>.</param>
        /// <param name="action">The process's action to add.</param>
        /// <returns><c>true</c> if the sub process could be added. Otherwise <c>false</c>.</returns>
        public bool AddSubProcess(bool isFinalSubProcess, int orderNumber, Action action)
        {
            lock(this._syncObject)
            {
                if(this._orderedActions.ContainsKey(orderNumber))
                {
                    LantavoTracer.TraceWarning("Order number is {0}. But it has already been added.", orderNumber);
                    return false;
                }
                if(orderNumber < 1)
                {
                    LantavoTracer.TraceWarning("Order number is {0}. But it must not be less than {1}.", orderNumber, 1);
                    return false;
                }
                if(this._finalOrderNumber < 0) // final sub process was not added
                {
                    if(isFinalSubProcess)
                    {
                        var maxOrderNumber = this._orderedActions.Keys.DefaultIfEmpty(0).Max();
                        if(orderNumber < maxOrderNumber) // must not add final sub process on invalid order
                        {
                            LantavoTracer.TraceWarning("Order number {0} shall be final. But a greater order number {1} has already been added.", orderNumber, maxOrderNumber);
                            return false;
                        }
                    }
                }
                else // final sub process was added
                {
                    if(isFinalSubProcess) // must not add another final sub process
                    {
                        LantavoTracer.TraceWarning("Order number {0} shall be final. But a final order number {1} has already been added.", orderNumber, this._finalOrderNumber);
                        return false;
                    }
                    if(orderNumber > this._finalOrderNumber) // must not add a sub process greater than final order
                    {
                        LantavoTracer.TraceWarning("Order number is {0}. But it must not to be greater than final order number {1}.", orderNumber, this._finalOrderNumber);
                        return false;
                    }
                }
                if(isFinalSubProcess) { this._finalOrderNumber = orderNumber; } // important to allow final sub process

                this._orderedActions[orderNumber] = action; // Yes override is allowed

                TriggerBackgroundWork();
                return true;
            }
        }

        /// <summary>
        /// Tries to set the process paused or resume. Resuming is only possible if there are no blockers any more.
        /// </summary>
        /// <param name="value">If resuming should be tried.</param>
        /// <returns><c>true</c> if succeeded.</returns>
        public bool TrySetProcessPaused(bool value)
        {
            if(!value)
            {
                // Therefore try to enter the blockers lock
                lock(this._blockers)
                {
                    if(this._blockers.Any()) { return false; } // there are blockers on verge of removing
                }
            }
            SetProcessPaused(value);
            return true;
        }

        /// <summary>
        /// Gets all currently added blockers.
        /// </summary>
        public TBlocker[] GetBlockers()
        {
            lock(this._blockers) { return this._blockers.ToArray(); }
        }

        /// <summary>
        /// Adds the blocker and pause the process. Sets pause only if the process is still busy.
        /// </summary>
        /// <param name="blocker">The blocker.</param>
        /// <returns><c>true</c> if the blocker has been added. <c>false</c> if the blocker could not be added because it already exists.</returns>
        public bool AddBlocker(TBlocker blocker)
        {
            lock(this._blockers)
            {
                if(this._blockers.Contains(blocker)) { return false; }

                SetProcessPaused(true); // always pause first!

                this._blockers.Add(blocker);
                return true;
            }
        }

        /// <summary>
        /// Removes the blocker and may resume the process.
        /// </summary>
        /// <param name="blocker">The blocker.</param>
        /// <param name="tryResume">If <c>true</c> try to resume the process. If <c>null</c> retry resume only if blocker was removed.</param>
        /// <returns><c>true</c> if blocker was removed. <c>false</c> if the blocker could not be removed because is does not exist.</returns>
        public bool RemoveBlocker(TBlocker blocker, bool? tryResume)
        {
            lock(this._blockers)
            {
                var result = this._blockers.Remove(blocker);

                if(tryResume ?? result) { this.TrySetProcessPaused(false); }

                return result;
            }
        }

        /// <summary>
        /// Resets the process exception.
        /// </summary>
        public void ResetProcessException()
        {
            this.ProcessException = null;
            this.ProcessExceptionOrderNumber = -1;
        }

        private void SetProcessPaused(bool value)
        {
            lock(this._syncObject)
            {
                if(this._isPaused != value)
                {
                    this._isPaused = value;

                    if(!this._isPaused) { this.TriggerBackgroundWork(); }
                }
            }
        }

        /// <summary>
        /// Starts background sub process for execution if is not busy already.
        /// </summary>
        private void TriggerBackgroundWork()
        {
            lock(this._syncObject)
            {
                this._isTriggered = true; // any new request blocks stop attempts of background worker

                if(!this._isRunning)
                {
                    this._isRunning = true;
                    Task.Run(async () => { await DoBackgroundWorkAsync().ConfigureAwait(true); });
                }
            }
        }

        /// <summary>
        /// Worker thread for paused/pausing.
        /// </summary>
        private async Task DoBackgroundWorkAsync()
        {
            var workPaused = false;
            var isFinished = false;
            while(this._isTriggered && !isFinished)
            {
                this._isTriggered = false;
                if(!workPaused && (this._currentOrderNumber < 0)) // enclosing starting task first
                {
                    if(this._isPaused) { workPaused = true; }
                    else
                    {
                        this._currentOrderNumber = 0;
                        await ExecuteEnclosingTask(false).ConfigureAwait(true);
                    }
                }

                while(!workPaused && this._orderedActions.TryGetValue(this._currentOrderNumber + 1, out Action action))
                {
                    if(this._isPaused) // check it after each action step
                    {
                        workPaused = true;
                    }
                    else
                    {
                        this._currentOrderNumber++;
                        await ExecuteSubProcess(action).ConfigureAwait(true);
                    }
                }
                if(!workPaused && (this._currentOrderNumber == this._finalOrderNumber))
                {
                    if(this._isPaused) // check it after each action step
                    {
                        workPaused = true;
                    }
                    else
                    {
                        this._currentOrderNumber++;
                        await ExecuteEnclosingTask(true).ConfigureAwait(true);
                    }
                }

                lock(this._syncObject)
                {
                    if(workPaused && !this._isPaused) // ready to wake up
                    {
                        workPaused = false;
                        this._isTriggered = true; // this avoids to stop
                        continue;
                    }

                    if(!this._isTriggered || this._isPaused) // allow to stop
                    {
                        this._isRunning = false;
                        isFinished = true;
                    }
                }
            }
            // *** Stop and return ***
        }

        /// <summary>Executes the sub process.</summary>
        /// <param name="action">The action.</param>
        private async Task ExecuteSubProcess(Action action)
        {
            // Skip the action if any exception has occurred before
            if(this.ProcessException != null) { return; }

            // Try to do my action
            if(action != null)
            {
                try
                {
                    await this._runAsync(() => { action(); }).ConfigureAwait(true);
                }
                catch(Exception ex)
                {
                    LantavoTracer.TraceException(ex);

                    this.ProcessException = ex;
                    this.ProcessExceptionOrderNumber = this._currentOrderNumber;
                }
            }
        }

        /// <summary>Executes the starting or completing task.</summary>
        /// <param name="isFinal"><c>true</c> if it is the completing task.</param>
        private async Task ExecuteEnclosingTask(bool isFinal)
        {
            // Try to do either starting or completing task
            var task = isFinal ? this._completingTask : this._startingTask;
            if(task != null)
            {
                try
                {
                    await task(this).ConfigureAwait(true);
                }
                catch(Exception e)
                {
                    LantavoTracer.TraceException(e, "The {0} task should not throw exceptions.", isFinal ? "completing" : "starting");
                    if(!isFinal)
                    {
                        this.ProcessException = e;
                        this.ProcessExceptionOrderNumber = 0;
                    }
                }
            }
            if(isFinal) { this.OnProcessCompleted(); }
        }
    }
}
