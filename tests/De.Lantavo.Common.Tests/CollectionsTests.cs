/*
 * Exercises the shared collection, locking, scheduling and dispatch helpers through their
 * observable behaviour. Each test builds a helper, drives it with concrete inputs and asserts the
 * exact sequences, counts and exceptions that result. Tests that cross threads wait on events,
 * tasks or SpinWait, all capped by one shared timeout, so a regression fails instead of hanging.
 * LantavoDispatcherHelper is static, so its test resets it before and after use. The theory tests
 * repeat the null and lock-recursion cases for every listed input.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using De.Lantavo.Printer;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class CollectionsTests
    {
        /// <summary>
        /// Upper limit for every blocking wait here. It is far above normal run time, so only a
        /// hang or a lost signal reaches it.
        /// </summary>
        private static readonly TimeSpan Bound = TimeSpan.FromSeconds(10);

        [Fact]
        public void J40_SynchronizedCollectionHolder_mirrors_source_changes_and_maps_the_selection()
        {
            // Trace of the edits: Add(4) gives #1 to #4. RemoveAt(0) drops 1 and cleans "1#1".
            // Setting index 0 to 20 replaces 2 and cleans "2#2". Move(0,2) turns 20,3,4 into
            // 3,4,20, which is mirrored as #3,#4,#20.
            var source = new ObservableCollection<int> { 1, 2, 3 };
            var cleaned = new List<string>();
            // The second delegate receives the removed source item and its converted item, so each
            // clean-up is logged as their concatenation.
            var holder = new LantavoSynchronizedCollectionHolder<int, string>(i => "#" + i, (s, d) => cleaned.Add(s + d));
            holder.SourceItems = new ReadOnlyObservableCollection<int>(source);

            source.Add(4);
            source.RemoveAt(0);
            source[0] = 20;
            source.Move(0, 2);

            Assert.Equal(new[] { "#3", "#4", "#20" }, holder.Items);
            Assert.Equal(new[] { "1#1", "2#2" }, cleaned);

            // Selection is set through a source value and mapped with the converter, so 4 selects
            // "#4" and maps back to 4.
            holder.SetSelectedItemViaSourceItem(4);
            Assert.Equal("#4", holder.SelectedItem);
            Assert.True(holder.TryGetSourceItemFromSelectedItem(out int selectedSource));
            Assert.Equal(4, selectedSource);
            // 99 is not in the source, so the call reports false and the selection ends as the
            // passed fallback "none".
            Assert.False(holder.TrySetSelectedItemViaSourceItem(99, true, "none"));
            Assert.Equal("none", holder.SelectedItem);

            // Cleanup sends the three remaining items through the clean-up delegate, bringing the
            // log to 5, and drops the mirrored list.
            holder.Cleanup();
            Assert.Null(holder.Items);
            Assert.Equal(5, cleaned.Count);
        }

        [Fact]
        public void SynchronizedCollectionHolder_keeps_mirroring_after_a_failing_converter()
        {
            var source = new ObservableCollection<int>();
            var holder = new LantavoSynchronizedCollectionHolder<int, string>(
                i => i < 0 ? throw new InvalidOperationException() : "#" + i, (s, d) => { });
            holder.SourceItems = new ReadOnlyObservableCollection<int>(source);

            // The converter throws for -1. Nothing here catches it, so the test expects that
            // failure not to escape source.Add, and the later Clear and Add(5) must still be
            // mirrored.
            source.Add(-1);
            source.Clear();
            source.Add(5);

            Assert.Equal(new[] { "#5" }, holder.Items);
        }

        [Fact]
        public void J41_PrioritizedCollection_orders_by_priority_and_categories_deliver_in_turn()
        {
            // The filter admits every item to "all" but only priority 2 or more to any other
            // category. item => 1 gives the priority of items included without one, and the
            // comparer ranks priorities.
            var list = new LantavoCategorizedPrioritizedCollection<string, int, string>(
                (index, item, priority, category) => category == "all" || priority >= 2,
                item => 1,
                (a, b) => a.CompareTo(b));
            list.AddOrResetCategory("all");
            list.AddOrResetCategory("high");

            // Items are ordered by descending priority. The boolean places an item behind (true)
            // or ahead of (false) its equal-priority peers, so "e" leads "b" and "d", and "a", at
            // default priority 1, comes last.
            list.Include("a", true);
            list.Include("b", 3, true);
            list.Include("c", 2, true);
            list.Include("d", 3, true);
            list.Include("e", 3, false);
            Assert.Equal(new[] { "e", "b", "d", "c", "a" }, list);

            // The first "high" pick is "e", the front item with priority of at least 2.
            Assert.True(list.TryGetNextForCategory("high", out string high));
            Assert.Equal("e", high);
            // SetPriority returns the old priority 3 and moves "e" ahead of "a" at priority 1.
            // Since "e" now fails the "high" filter, the loop delivers only b, d and c.
            Assert.Equal(3, list.SetPriority("e", 1));
            Assert.Equal(new[] { "b", "d", "c", "e", "a" }, list);
            var delivered = new List<string>();
            while (list.TryGetNextForCategory("high", out high)) { delivered.Add(high); }
            Assert.Equal(new[] { "b", "d", "c" }, delivered);

            // Category "all" has delivered nothing yet, so after "b" leaves the front it starts at
            // "d".
            Assert.True(list.TryRemoveFirst(out string first));
            Assert.Equal("b", first);
            Assert.True(list.TryGetNextForCategory("all", out string next));
            Assert.Equal("d", next);
            // RemoveAll returns the number removed, here c and e, leaving d (priority 3) and a.
            Assert.Equal(2, list.RemoveAll(item => item == "c" || item == "e"));
            Assert.Equal(new[] { "d", "a" }, list);
            Assert.Equal(3, list.GetPriorityAt(0));
        }

        [Fact]
        public void J42_ObservableCollection_raises_one_successively_event_per_bulk_change()
        {
            // "x" is added before any handler attaches, so it is not counted.
            var collection = new LantavoObservableCollection<string> { "x" };
            var changes = new List<int>();
            var successively = new List<string>();
            collection.CollectionChanged += (s, e) => changes.Add(e.NewItems?.Count ?? 0);
            collection.CollectionChangedSuccessively += (s, e) =>
                successively.Add(e.Action + ":" + string.Join(",", (e.NewItems ?? e.OldItems).Cast<string>()));

            // Expected standard events: one per item for AddRangeSuccessively (1, 1); one event
            // without new items (0) and then one for "c" (1) for ReplaceRangeSuccessively; a
            // single event carrying both items (2) for AddRange. The successively event fires once
            // per bulk call.
            collection.AddRangeSuccessively(new[] { "a", "b" });
            collection.ReplaceRangeSuccessively(new[] { "c" });
            collection.AddRange(new[] { "d", "e" });

            Assert.Equal(new[] { "c", "d", "e" }, collection);
            Assert.Equal(new[] { "Add:a,b", "Replace:c", "Add:d,e" }, successively);
            Assert.Equal(new[] { 1, 1, 0, 1, 2 }, changes);
        }

        [Fact]
        public void ObservableCollection_successively_listener_alone_gets_single_changes()
        {
            // With only the successively handler attached, single-item edits still reach it as
            // Add, Replace and Remove.
            var collection = new LantavoObservableCollection<int>();
            var actions = new List<LantavoNotifyCollectionChangedSuccessivelyAction>();
            collection.CollectionChangedSuccessively += (s, e) => actions.Add(e.Action);

            collection.Add(1);
            collection[0] = 2;
            collection.Remove(2);

            Assert.Equal(new[] { LantavoNotifyCollectionChangedSuccessivelyAction.Add, LantavoNotifyCollectionChangedSuccessivelyAction.Replace, LantavoNotifyCollectionChangedSuccessivelyAction.Remove }, actions.ToArray());
        }

        [Fact]
        public void J43_Semaphore_counts_occupants_and_lock_catalog_serializes_one_key()
        {
            // Starts with one free slot. Once nobody holds or waits for it, it raises
            // NoLongerOccupied and disposes itself.
            var semaphore = new LantavoSemaphoreSlim(1, true) { DisposeWhenNoLongerOccupied = true };
            var idle = new ManualResetEventSlim();
            semaphore.NoLongerOccupied += (s, e) => idle.Set();
            semaphore.Wait();
            // The waiter blocks behind the main thread and releases right after entering, so the
            // semaphore ends unoccupied.
            var waiter = Task.Run(() => { if (semaphore.Wait(Bound)) { semaphore.Release(); } });
            // Counts are read only after the waiter is queued. OccupyingCount 2 is the one holder
            // plus the one waiter.
            Assert.True(SpinWait.SpinUntil(() => semaphore.WaitingCount == 1, Bound));
            Assert.Equal(1, semaphore.EnteredCount);
            Assert.Equal(2, semaphore.OccupyingCount);
            semaphore.Release();
            Assert.True(idle.Wait(Bound));
            Assert.True(waiter.Wait(Bound));
            // After self-disposal, any further Wait throws.
            Assert.Throws<ObjectDisposedException>(() => semaphore.Wait(0));

            using (var catalog = new LantavoConcurrentLockCatalog<string>())
            {
                var entered = new ManualResetEventSlim();
                // Each key has its own lock: the task blocks on "k" while this thread can still
                // take and release "j".
                catalog.AcquireLock("k");
                var other = Task.Run(() => { catalog.AcquireLock("k"); entered.Set(); catalog.ReleaseLock("k"); });
                catalog.AcquireLock("j");
                catalog.ReleaseLock("j");
                // 200 ms without the signal shows the task is still held back by "k".
                Assert.False(entered.Wait(200));
                catalog.ReleaseLock("k");
                Assert.True(entered.Wait(Bound));
                Assert.True(other.Wait(Bound));
                // Both holders of "k" have already released, so this extra release has no matching
                // acquire and is expected to throw SemaphoreFullException.
                Assert.Throws<SemaphoreFullException>(() => catalog.ReleaseLock("k"));
            }
        }

        [Fact]
        public void J44_ReaderWriterLock_scopes_enter_upgrade_downgrade_and_exit()
        {
            using (var rwls = new ReaderWriterLockSlim())
            using (var holder = new ScpReaderWriterLockSlimHolder(rwls))
            {
                // Upgrading an upgradeable scope swaps it to the write lock rather than holding
                // both locks.
                using (var scope = holder.EnteredLockWrapper(ScpReaderWriterLockSlimMode.Upgradeable))
                {
                    scope.Upgrade();
                    Assert.True(rwls.IsWriteLockHeld);
                    Assert.False(rwls.IsUpgradeableReadLockHeld);
                    var readerEntered = true;
                    // The probe runs on another thread because lock ownership is per thread; on
                    // the owning thread a non-recursive lock throws instead of returning false.
                    var reader = new Thread(() => readerEntered = rwls.TryEnterReadLock(0));
                    reader.Start();
                    Assert.True(reader.Join(Bound));
                    Assert.False(readerEntered);
                }
                // Disposing the scope releases whatever lock it holds at that moment, here the
                // write lock.
                Assert.False(rwls.IsWriteLockHeld);

                using (var scope = rwls.EnteredLockWrapper(ScpReaderWriterLockSlimMode.Upgradeable))
                {
                    // Downgrading leaves only a read lock, and upgrading from a read lock is
                    // refused.
                    scope.Downgrade();
                    Assert.Equal(ScpReaderWriterLockSlimMode.Read, scope.Mode);
                    Assert.True(rwls.IsReadLockHeld);
                    Assert.False(rwls.IsUpgradeableReadLockHeld);
                    Assert.Throws<InvalidOperationException>(() => scope.Upgrade());
                }

                // A wrapper can be entered and exited repeatedly; each Exit releases what the
                // matching Enter took.
                var wrapper = new ScpReaderWriterLockSlimWrapper(rwls, ScpReaderWriterLockSlimMode.Write);
                wrapper.Enter();
                Assert.True(rwls.IsWriteLockHeld);
                wrapper.Exit();
                Assert.False(rwls.IsWriteLockHeld);
                wrapper.Enter();
                wrapper.Exit();
                Assert.False(rwls.IsWriteLockHeld);
            }
        }

        [Theory]
        [InlineData(ScpReaderWriterLockSlimMode.Read)]
        [InlineData(ScpReaderWriterLockSlimMode.Upgradeable)]
        [InlineData(ScpReaderWriterLockSlimMode.Write)]
        public void ReaderWriterLock_failed_recursive_entry_keeps_the_outer_lock(ScpReaderWriterLockSlimMode mode)
        {
            using (var rwls = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion))
            using (rwls.EnteredLockWrapper(mode))
            {
                // With recursion disabled, a second entry on this thread throws
                // LockRecursionException. Recursive counts summing to 1 show the outer scope still
                // holds its lock exactly once.
                Assert.Throws<LockRecursionException>(() => rwls.EnteredLockWrapper(mode));
                Assert.Equal(1, rwls.RecursiveReadCount + rwls.RecursiveUpgradeCount + rwls.RecursiveWriteCount);
            }
        }

        [Fact]
        public void J45_ProcessSynchronizer_runs_steps_in_order_once_the_blocker_is_removed()
        {
            var log = new ConcurrentQueue<string>();
            var completed = new ManualResetEventSlim();
            // Created paused with the blocker "door". The two delegates run before the first step
            // and after the last.
            var process = new LantavoProcessSynchronizer<string>(false, new[] { "door" }, null,
                p => { log.Enqueue("start"); return Task.CompletedTask; },
                p => { log.Enqueue("end"); return Task.CompletedTask; });
            process.ProcessCompleted += (s, e) => completed.Set();

            // Steps are added out of order and run in ascending order number. Once step 3 has been
            // added with the first argument true, order 4 is refused.
            Assert.True(process.AddSubProcess(true, 3, () => log.Enqueue("3")));
            Assert.True(process.AddSubProcess(false, 1, () => log.Enqueue("1")));
            Assert.True(process.AddSubProcess(false, 2, () => log.Enqueue("2")));
            Assert.False(process.AddSubProcess(false, 4, () => log.Enqueue("4")));
            Assert.True(process.IsProcessPaused);
            // Unpausing fails while any blocker remains, so nothing has run yet.
            Assert.False(process.TrySetProcessPaused(false));
            Assert.Empty(log);

            // Removing the last blocker starts the run: start, steps 1 to 3, then end. An
            // exception order number of -1 means nothing failed.
            Assert.True(process.RemoveBlocker("door", null));
            Assert.True(completed.Wait(Bound));
            Assert.Equal(new[] { "start", "1", "2", "3", "end" }, log);
            Assert.True(process.IsProcessCompleted);
            Assert.Equal(-1, process.ProcessExceptionOrderNumber);
        }

        [Fact]
        public void ProcessSynchronizer_records_a_failing_step_and_skips_the_rest()
        {
            var log = new ConcurrentQueue<int>();
            var completed = new ManualResetEventSlim();
            // No blockers exist here, so unpausing succeeds and starts the steps at once.
            var process = new LantavoProcessSynchronizer<int>(true, null, null, null, null);
            process.ProcessCompleted += (s, e) => completed.Set();
            process.AddSubProcess(false, 1, () => log.Enqueue(1));
            // Step 2 throws, so step 3 is skipped and the failing order number and exception are
            // recorded.
            process.AddSubProcess(false, 2, () => throw new InvalidOperationException("step 2"));
            process.AddSubProcess(true, 3, () => log.Enqueue(3));

            Assert.True(process.TrySetProcessPaused(false));
            Assert.True(completed.Wait(Bound));
            Assert.Equal(new[] { 1 }, log);
            Assert.Equal(2, process.ProcessExceptionOrderNumber);
            Assert.Equal("step 2", process.ProcessException.Message);
        }

        [Fact]
        public void ProcessSynchronizer_records_a_failing_starting_task_as_order_zero()
        {
            var log = new ConcurrentQueue<int>();
            var completed = new ManualResetEventSlim();
            // A failing starting task is recorded as order number 0, ahead of every step, and no
            // step runs.
            var process = new LantavoProcessSynchronizer<int>(true, null, null, p => throw new InvalidOperationException("start"), null);
            process.ProcessCompleted += (s, e) => completed.Set();
            process.AddSubProcess(true, 1, () => log.Enqueue(1));

            Assert.True(process.TrySetProcessPaused(false));
            Assert.True(completed.Wait(Bound));
            Assert.Empty(log);
            Assert.Equal(0, process.ProcessExceptionOrderNumber);
        }

        /// <summary>
        /// Records forceAsync/isLowPriority for each call and runs the callback on the thread pool;
        /// all four overloads funnel into Run.
        /// </summary>
        private sealed class HostDispatcher : ILantavoDispatcher
        {
            public readonly List<string> Calls = new List<string>();

            private Task<T> Run<T>(bool forceAsync, bool isLowPriority, Func<Task<T>> callback)
            {
                Calls.Add(forceAsync + "/" + isLowPriority);
                return Task.Run(callback);
            }

            public Task RunAsync(bool forceAsync, bool isLowPriority, Action callback) => Run(forceAsync, isLowPriority, () => { callback(); return Task.FromResult(0); });

            public Task RunAsync(bool forceAsync, bool isLowPriority, Func<Task> callback) => Run(forceAsync, isLowPriority, async () => { await callback(); return 0; });

            public Task<T> RunAsync<T>(bool forceAsync, bool isLowPriority, Func<T> callback) => Run(forceAsync, isLowPriority, () => Task.FromResult(callback()));

            public Task<T> RunAsync<T>(bool forceAsync, bool isLowPriority, Func<Task<T>> callback) => Run(forceAsync, isLowPriority, callback);
        }

        [Fact]
        public void J46_DispatcherHelper_forwards_to_the_host_dispatcher()
        {
            var host = new HostDispatcher();
            // The helper is static and shared. Reset clears any dispatcher left by another test,
            // and the finally block resets it again.
            LantavoDispatcherHelper.Reset();
            Assert.True(LantavoDispatcherHelper.Initialize(host));
            try
            {
                // A second Initialize is refused and the first dispatcher stays in place, as the
                // Assert.Same below confirms.
                Assert.False(LantavoDispatcherHelper.Initialize(new HostDispatcher()));
                var ran = 0;
                // Each call adds one entry to host.Calls. Normal-priority calls pass low priority
                // false, and their optional boolean is forceAsync; RunPriorityAsync passes both
                // flags straight through.
                LantavoDispatcherHelper.RunNormalPriorityAsync(() => { ran++; }).Wait(Bound);
                LantavoDispatcherHelper.RunPriorityAsync(true, true, async () => { await Task.Yield(); ran++; }).Wait(Bound);
                Assert.Equal(7, LantavoDispatcherHelper.RunNormalPriorityAsync(true, () => 7).Result);
                Assert.Equal("x", LantavoDispatcherHelper.RunPriorityAsync(false, true, () => Task.FromResult("x")).Result);

                // The provider's action goes through RunPriorityAsync(true, false), which gives
                // the fifth "True/False" entry and the third increment.
                var user = new LantavoWorkaroundPseudoUserProvider(action => LantavoDispatcherHelper.RunPriorityAsync(true, false, action));
                Assert.True(user.ExecuteAsync(() => ran++).Wait(Bound));

                Assert.Equal(3, ran);
                Assert.Equal(new[] { "False/False", "True/True", "True/False", "False/True", "True/False" }, host.Calls);
                Assert.Same(host, LantavoDispatcherHelper.Dispatcher);
            }
            finally
            {
                Assert.True(LantavoDispatcherHelper.Reset());
            }
        }

        [Fact]
        public void J47_Timer_repeats_until_stopped_and_helper_folds_repeated_requests()
        {
            var ticks = 0;
            var thirdTick = new ManualResetEventSlim();
            // Interlocked keeps the tick count correct if ticks run on other threads; the third
            // tick raises the signal.
            using (var timer = new ScpTimer("test", 20, 5, false, ct => { if (Interlocked.Increment(ref ticks) == 3) { thirdTick.Set(); } return Task.CompletedTask; }))
            {
                // Start reports false while the timer is already running. Stop followed by Join
                // waits for the loop to end, so IsRunning is false and at least three iterations
                // were counted.
                Assert.True(timer.Start());
                Assert.False(timer.Start());
                Assert.True(thirdTick.Wait(Bound));
                Assert.True(timer.Stop());
                timer.Join();
                Assert.False(timer.IsRunning);
                Assert.True(timer.IterationNumber >= 3);
            }

            var gate = new TaskCompletionSource<bool>();
            var runs = 0;
            // The first worker run waits on gate. SetWorker returns the helper itself.
            var helper = new ScpTaskExecutionHelper("once").SetWorker(() => Interlocked.Increment(ref runs) == 1 ? gate.Task : Task.CompletedTask);
            var firstRun = helper.RunAsync();
            // While the first run is busy, a second request gets a pending task and a third is
            // folded into that same task, so the worker runs only twice.
            var secondRun = helper.RunAsync();
            Assert.Same(secondRun, helper.RunAsync());
            gate.SetResult(true);
            Assert.True(Task.WaitAll(new[] { firstRun, secondRun }, Bound));
            Assert.Equal(2, runs);
        }

        [Fact]
        public void Timer_runs_the_deferred_action_in_the_delay_before_the_single_work()
        {
            var log = new ConcurrentQueue<string>();
            // With ScpTimer.Infinite as the second number, the timer runs its work once and then
            // stops.
            using (var timer = new ScpTimer("deferred", 300, ScpTimer.Infinite, false, ct => { log.Enqueue("work"); return Task.CompletedTask; }))
            {
                timer.Start();
                // The deferred action runs in the delay before that single work, so it is logged
                // first.
                timer.DeferTimerDelay(() => log.Enqueue("deferred"));
                Assert.True(SpinWait.SpinUntil(() => !timer.IsRunning, Bound));
                Assert.Equal(new[] { "deferred", "work" }, log);
                Assert.Equal(1, timer.IterationNumber);
            }
        }

        [Fact]
        public void TaskExtensions_deliver_results_and_unwrapped_exceptions()
        {
            // WaitSync rethrows the task's own InvalidOperationException, not an
            // AggregateException wrapper.
            var failing = Task.Run(new Func<int>(() => throw new InvalidOperationException("boom")));
            Assert.Throws<InvalidOperationException>(() => failing.WaitSync());

            var handled = new ManualResetEventSlim();
            Exception seen = null;
            // The exception callback must run before the final callback, because seen is checked
            // only after handled is set.
            failing.WaitNot("failing", true, r => { }, ex => seen = ex, (r, ex) => handled.Set());
            Assert.True(handled.Wait(Bound));
            Assert.IsType<InvalidOperationException>(seen);

            var result = 0;
            var done = new ManualResetEventSlim();
            Task.FromResult(5).WaitNot("five", false, r => result = r, ex => { }, (r, ex) => done.Set());
            Assert.True(done.Wait(Bound));
            Assert.Equal(5, result);

            var pending = new TaskCompletionSource<string>();
            // Nothing sets the pending source, so after the timeout it completes with the supplied
            // "late".
            Assert.Equal("late", pending.TrySetResultAfterTimeout("late", 10).WaitSync());
        }

        [Fact]
        public void J48_Comparers_compare_by_projection_and_by_predicate()
        {
            // a and b are separate objects with the same Id, so IdComparer treats them as equal
            // and the set keeps 2 of 3. A null target hashes to 0.
            var a = new ScpInstalledPrinter { Id = 7 };
            var b = new ScpInstalledPrinter { Id = 7 };
            var c = new ScpInstalledPrinter { Id = 8 };
            Assert.True(LantavoTarget.IdComparer.Equals(a, b));
            Assert.False(LantavoTarget.IdComparer.Equals(a, c));
            Assert.Equal(2, new HashSet<ILantavoTarget>(new[] { a, b, c }, LantavoTarget.IdComparer).Count);
            Assert.Equal(0, LantavoTarget.IdComparer.GetHashCode(null));
            Assert.True(LantavoListEntry.IdComparer.Equals(new LantavoPlaceholder { Id = 3 }, new LantavoPlaceholder { Id = 3 }));

            // Built from an equality predicate only. Contains works through Equals, but
            // GetHashCode throws, so this comparer cannot serve a hash set or dictionary.
            var ignoreCase = new LantavoDelegateComparer<string>((x, y) => string.Equals(x, y, StringComparison.OrdinalIgnoreCase));
            Assert.True(new[] { "print", "scan" }.Contains("SCAN", ignoreCase));
            Assert.Throws<NotImplementedException>(() => ignoreCase.GetHashCode("scan"));

            // The first two entries differ only in the third, fourth and last arguments and count
            // as one. The third differs in the first argument. null is kept as well, giving 3.
            var mailboxEntries = new HashSet<LantavoMailboxObject>(new LantavoMailboxObjectEqualityComparer())
            {
                new LantavoMailboxObject(1, "/in/a.pdf", 10, "a", true, false, null, "a"),
                new LantavoMailboxObject(1, "/in/a.pdf", 99, "b", true, false, null, "b"),
                new LantavoMailboxObject(2, "/in/a.pdf", 10, "a", true, false, null, "a"),
                null,
            };
            Assert.Equal(3, mailboxEntries.Count);
        }

        /// <summary>
        /// Each comparer must return true for two nulls and false when only one side is null.
        /// </summary>
        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(false, true, false)]
        public void Comparers_treat_null_as_equal_only_to_null(bool firstSet, bool secondSet, bool equal)
        {
            var first = firstSet ? new ScpInstalledPrinter { Id = 1 } : null;
            var second = secondSet ? new ScpInstalledPrinter { Id = 1 } : null;

            Assert.Equal(equal, LantavoTarget.IdComparer.Equals(first, second));
            var entry = new LantavoMailboxObject(1, "/x", 0, "x", true, false, null, "x");
            Assert.Equal(equal, new LantavoMailboxObjectEqualityComparer().Equals(firstSet ? entry : null, secondSet ? entry : null));
        }
    }
}
