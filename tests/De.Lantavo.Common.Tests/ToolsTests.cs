/*
 * Exercises the shared helper library through xUnit tests, one behaviour group per test, each
 * settled by comparing exact values, strings or trace lines against what the helpers produce.
 * File-based tests create a unique temporary directory with NewTempDir and delete it in a finally
 * block. Tracer tests go through TraceInto, which initialises the tracer, runs the action, quits
 * the tracer and only then reads the written lines. Other tests feed the trace line parser
 * hand-written lines and go through Issue to pull out the message field. Every test shares one
 * tracer, the console and the ID generator with the others, so they all sit in the non-parallel
 * "Tools" collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using De.Lantavo.Common;
using De.Lantavo.Common.FileSystem;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    /// <summary>The tracer, the console and the ID generator are process-wide: these tests run alone.</summary>
    [CollectionDefinition("Tools", DisableParallelization = true)]
    public class ToolsCollection
    {
    }

    /// <summary>
    /// Placing the class in the "Tools" collection makes xUnit run its tests one after another and
    /// apart from other collections, so no two tests Init or Quit the shared tracer at the same
    /// time.
    /// </summary>
    [Collection("Tools")]
    public class ToolsTests
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens, giving each call its own folder
        /// name; callers remove the folder recursively, including any subfolders the tracer
        /// created.
        /// </summary>
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ToolsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs <paramref name="trace"/> with the library's tracer core writing to a file and returns the file's lines.</summary>
        private static string[] TraceInto(string dir, LantavoTraceLevels levels, Action trace)
        {
            // The trace file always sits directly in the given folder, so one folder per test
            // keeps the traces of different tests apart.
            string path = Path.Combine(dir, "trace.log");
            LantavoTracer.Init(new LantavoTracerCore(new LantavoTracerSetting { Tracing = true, TraceLevels = levels }, path));
            try { trace(); }
            finally { LantavoTracer.Quit(); }
            // Reading happens only after Quit, so the line Quit itself writes is included and
            // every buffered line has reached the file.
            return File.ReadAllLines(path);
        }

        /// <summary>
        /// The out values of TryParseTraceLine other than the issue are discarded, and its result
        /// is ignored; as the parse theory below shows, a line that does not parse still yields an
        /// issue, so this never throws on odd input.
        /// </summary>
        private static string Issue(string line)
        {
            LantavoTracer.TryParseTraceLine(line, CultureInfo.InvariantCulture, out _, out _, out _, out _, out _, out _, out string issue);
            return issue;
        }

        [Fact]
        public void J19_Tracer_writes_levelled_lines_exceptions_entry_exit_and_dev_spans_to_its_file()
        {
            string dir = NewTempDir();
            try
            {
                string path = Path.Combine(dir, "sub", "trace.log");
                // All & ~Warning clears only the Warning flag, so the TraceWarning call below must
                // leave no line; DirectFlush makes lines visible in the file while the tracer
                // still runs, and the path points into a "sub" folder that does not exist yet.
                var setting = new LantavoTracerSetting { Tracing = true, TraceLevels = LantavoTraceLevels.All & ~LantavoTraceLevels.Warning, DirectFlush = true };
                LantavoTracer.Init(new LantavoTracerCore(setting, path));
                string[] flushed;
                TimeSpan? span;
                try
                {
                    Assert.True(LantavoTracer.IsInitialized);
                    // TraceFilePaths must report exactly the one path passed to the core.
                    Assert.Equal(new[] { path }, LantavoTracer.TraceFilePaths);
                    LantavoTracer.TraceInfo("info {0}", 1);
                    LantavoTracer.TraceWarning("warning not written");
                    LantavoTracer.TraceError("error {0}", "E");
                    // A single TraceException call is expected to write the outer message at level
                    // X plus continuation lines, marked "^", for the inner exception and for the
                    // context text.
                    new InvalidOperationException("outer boom", new ArgumentException("inner boom")).TraceException("while testing");
                    // Disposing the block tracer at the end of the using block writes the exit
                    // line; the block stays empty so only entry and exit are traced.
                    using (new LantavoBlockEntryExitTracer(LantavoTraceLevels.Method, MethodBase.GetCurrentMethod(), "block"))
                    {
                    }
                    // The Guid returned by TraceDevStart is the key TraceDevStop needs to find the
                    // start time; the returned span is non-null when the key matches.
                    Guid key = LantavoTracer.TraceDevStart("span", true, "start");
                    span = LantavoTracer.TraceDevStop(key, "stop");
                    // FileShare.ReadWrite is needed because the tracer still holds the file open
                    // for writing at this point; this read proves DirectFlush wrote the info line
                    // before Quit.
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var reader = new StreamReader(stream))
                    {
                        // Splitting on Environment.NewLine with RemoveEmptyEntries drops the empty
                        // piece after the final line break.
                        flushed = reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                finally { LantavoTracer.Quit(); }
                string[] lines = File.ReadAllLines(path);

                Assert.False(LantavoTracer.IsInitialized);
                Assert.NotNull(span);
                // A main line starts with "_|", carries the level letter between pipes, and ends
                // with the full name of the calling method followed by the formatted text, here
                // "info {0}" with 1 giving "info 1".
                Assert.Contains(flushed, l => l.StartsWith("_|") && l.Contains("|I|") && l.EndsWith("|" + typeof(ToolsTests).FullName + ".J19_Tracer_writes_levelled_lines_exceptions_entry_exit_and_dev_spans_to_its_file|info 1"));
                Assert.DoesNotContain(lines, l => l.Contains("warning not written"));
                Assert.Contains(lines, l => l.Contains("|E|") && l.EndsWith("|error E"));
                Assert.Contains(lines, l => l.Contains("|X|") && l.EndsWith("|outer boom"));
                // The inner exception tag has two spaces before its depth number, and the line
                // must end with the inner message only.
                Assert.Contains(lines, l => l.StartsWith("^|") && l.Contains("[InnerException  1]") && l.EndsWith("|inner boom"));
                Assert.Contains(lines, l => l.StartsWith("^|") && l.EndsWith("|while testing"));
                Assert.Contains(lines, l => l.Contains("|M|") && l.EndsWith("|+++ Entry block"));
                // The exit line's text carries a duration after the opening bracket, so only its
                // start is compared, via the parsed issue.
                Assert.Contains(lines, l => l.Contains("|M|") && Issue(l).StartsWith("--- Exit block with success ("));
                Assert.Contains(lines, l => l.Contains("|V|") && l.EndsWith("|<span> start"));
                // The stop line reads "<span: N ms> stop"; the millisecond count varies, so only
                // its prefix and suffix are checked.
                Assert.Contains(lines, l => l.Contains("|V|") && Issue(l).StartsWith("<span: ") && l.EndsWith(" ms> stop"));
                // The line with level "-" and the text "Quitting tracer." is written by Quit, so
                // it is present only in the lines read afterwards.
                Assert.Contains(lines, l => l.Contains("|-|") && l.EndsWith("|Quitting tracer."));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void J20_Trace_line_written_parses_back_to_its_level_time_and_thread()
        {
            string dir = NewTempDir();
            try
            {
                // The written time keeps only milliseconds, so a trace just after this moment may
                // parse slightly earlier; starting the window one millisecond back covers that
                // truncation.
                DateTime before = DateTime.Now.AddMilliseconds(-1);
                string[] lines = TraceInto(dir, LantavoTraceLevels.All, () => LantavoTracer.TraceWarning("parse me"));
                DateTime after = DateTime.Now;
                // Single also asserts that the message was written exactly once.
                string line = lines.Single(l => l.EndsWith("|parse me"));

                // The out values are, in order, whether the line is relevant, its time, level and
                // thread id, two unused fields and the issue text.
                Assert.True(LantavoTracer.TryParseTraceLine(line, CultureInfo.InvariantCulture, out bool relevant, out DateTime time, out LantavoTraceLevels level, out int threadId, out _, out _, out string issue));
                Assert.True(relevant);
                Assert.Equal(LantavoTraceLevels.Warning, level);
                Assert.InRange(time, before, after);
                // The action runs synchronously inside TraceInto, so the thread id written must be
                // that of the test thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, threadId);
                Assert.Equal("parse me", issue);
                Assert.True(LantavoTracer.TryGetTraceLevelFromTraceLine(line, CultureInfo.InvariantCulture, out LantavoTraceLevels level2));
                Assert.Equal(LantavoTraceLevels.Warning, level2);
            }
            finally { Directory.Delete(dir, true); }
        }

        /// <summary>
        /// Each case lists the line, whether parsing succeeds, the expected time, level and issue;
        /// lines hold marker, time as "dd.MM.yyyy  HH:mm:ss.fff" with two spaces, level letter,
        /// thread id, thread name, source and issue, separated by pipes.
        /// </summary>
        [Theory]
        [InlineData("_|05.06.2026  07:08:09.010|E|0003|main|A.B|x", true, "2026-06-05 07:08:09.010", LantavoTraceLevels.Error, "x")]
        [InlineData("^|25.12.2026  23:59:58.999|-|0012|<null>||a|b", true, "2026-12-25 23:59:58.999", LantavoTraceLevels.Zero, "a|b")]
        [InlineData("_|25.12.2026  23:59:58.999|?|0012|t|s|x", false, "2026-12-25 23:59:58.999", LantavoTraceLevels.Zero, "x")]
        [InlineData("no trace line", false, "0001-01-01 00:00:00.000", LantavoTraceLevels.Zero, "no trace line")]
        public void J20_TryParseTraceLine_reads_fields_and_rejects_unknown_levels(string line, bool parses, string time, LantavoTraceLevels level, string issue)
        {
            Assert.Equal(parses, LantavoTracer.TryParseTraceLine(line, CultureInfo.InvariantCulture, out _, out DateTime dateTime, out LantavoTraceLevels parsedLevel, out _, out _, out _, out string parsedIssue));
            Assert.Equal(DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), dateTime);
            Assert.Equal(level, parsedLevel);
            Assert.Equal(issue, parsedIssue);
        }

        [Fact]
        public void J21_Log_files_are_appended_backed_up_and_deleted_through_the_tracer()
        {
            string dir = NewTempDir();
            try
            {
                string logDir = Path.Combine(dir, "logs");
                string log = Path.Combine(logDir, "job.log");
                // Appending to a log file before the tracer is initialised throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => LantavoTracer.AppendLogFile(log, "early"));
                // Level Zero enables no trace output; the tracer only needs to be initialised for
                // the log file helpers to work.
                TraceInto(dir, LantavoTraceLevels.Zero, () =>
                {
                    // Each text argument becomes its own line, and a second call appends after the
                    // existing lines rather than replacing them.
                    LantavoTracer.AppendLogFile(log, "one", "two");
                    LantavoTracer.AppendLogFile(log, "three");
                    Assert.Equal(new[] { "one", "two", "three" }, File.ReadAllLines(log));
                    // Deleting with backup keeps the old content under a new name, and the next
                    // append starts a fresh job.log.
                    LantavoTracer.DeleteLogFile(log, backup: true);
                    LantavoTracer.AppendLogFile(log, "new");
                    // Single with f != log also proves the folder holds exactly two files, the new
                    // log and one backup.
                    string backup = Directory.GetFiles(logDir).Single(f => f != log);
                    // The backup name is the base name, an underscore and digits, keeping the
                    // ".log" extension.
                    Assert.Matches(@"job_\d+\.log$", backup);
                    Assert.Equal(new[] { "one", "two", "three" }, File.ReadAllLines(backup));
                    LantavoTracer.DeleteLogFile(log, backup: false);
                    // Deleting without backup removes job.log and leaves the earlier backup
                    // untouched.
                    Assert.Equal(new[] { backup }, Directory.GetFiles(logDir));
                });
                // The pattern below demands only digits right after "t", so the "|" of the input
                // must not survive; the extra part is appended with an underscore before the
                // extension, and the folder stays the same.
                string adjusted = LantavoTracer.GetAdjustedFileName(Path.Combine(dir, "t|.txt"), "part");
                Assert.Matches(@"t\d+_part\.txt$", adjusted);
                Assert.Equal(dir, Path.GetDirectoryName(adjusted));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void J22_Formatting_never_throws_and_shows_a_bad_format()
        {
            // The decimal point in "1.5" shows ExceptionFormat formats numbers invariantly,
            // whatever the thread's culture.
            Assert.Equal("1.5-a", "{0}-{1}".ExceptionFormat(1.5, "a"));
            Assert.Equal("2.5", LantavoNewToolsPortable.InvariantFormat("{0}", 2.5));
            Assert.Equal("7", LantavoNewToolsPortable.InvariantGuardedFormat("{0}", 7));
            // The format refers to {1} while only one argument exists; instead of throwing,
            // GuardedFormat returns a text naming the format and its arguments.
            Assert.Equal("Invalid Format(\"{1}\", \"x\")", LantavoNewToolsPortable.GuardedFormat(CultureInfo.InvariantCulture, "{1}", "x"));
            string text = new ArgumentException("bad value").MessageAndType();
            Assert.Contains("bad value", text);
            Assert.Contains(typeof(ArgumentException).FullName, text);
        }

        [Fact]
        public void J23_Text_helpers_split_flatten_replace_and_split_names()
        {
            // "\r\n" counts as one line break while "\n\r" counts as two, which yields the empty
            // entry between "b" and "c".
            Assert.Equal(new[] { "a", "b", "", "c" }, "a\r\nb\n\rc".SplitLines());
            // Surrounding spaces are trimmed and the run of blank lines collapses into a single
            // space.
            Assert.Equal("a b", " a \r\n\r\n b ".FlatLine());
            // The search term "name" matches "NAME", so matching ignores case.
            Assert.Equal("Hello Anna here", LantavoNewToolsPortable.ReplaceString("Hello NAME here", "name", "Anna"));
            // Each "{N}" or "{n}" in "x{N}y{n}z" is replaced and the result gains spaces around
            // "A", so the replacement is set apart from neighbouring non-space characters.
            Assert.Equal("x A y A z", LantavoNewToolsPortable.ReplaceString("x{N}y{n}z", "{N}", "A"));
            // The ref overload replaces the range starting at index 6 with length 4, which is
            // "NAME".
            int start = 6, length = 4;
            Assert.Equal("Hello Bob here", LantavoNewToolsPortable.ReplaceString("Hello NAME here", "Bob", ref start, ref length));
            // After inserting "Bob" start moves to 6 + 3 = 9, the end of the inserted text, and
            // length drops to 0.
            Assert.Equal(9, start);
            Assert.Equal(0, length);
            // Every word but the last forms the first name, so "Anna Maria" stays together.
            Assert.Equal(Tuple.Create("Anna Maria", "Schmidt"), LantavoNewToolsPortable.NameToFirstAndLastName("Anna Maria Schmidt"));
        }

        [Theory]
        [InlineData("Cher", "", "Cher")]
        [InlineData("  ", "", "")]
        [InlineData("Jan Peter Jan", "Jan Peter", "Jan")]
        public void J23_NameToFirstAndLastName_takes_the_last_word_as_last_name(string name, string first, string last)
        {
            Assert.Equal(Tuple.Create(first, last), LantavoNewToolsPortable.NameToFirstAndLastName(name));
        }

        /// <summary>
        /// Holds the leaf value for the dotted property path "Child.Text" read by
        /// ReflectionTryGetValue.
        /// </summary>
        private sealed class Inner
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Child gives a two-level property path, and Flagged carries an Obsolete attribute whose
        /// message "test" is read back through the attribute helpers.
        /// </summary>
        private sealed class Outer
        {
            public Inner Child { get; set; }

            [Obsolete("test")]
            public int Flagged { get; set; }
        }

        [Fact]
        public void J24_Reflection_helpers_find_types_values_attributes_and_names()
        {
            // ObservableCollection<T> derives from Collection<T>, so the name with its arity
            // suffix "`1" is found among the base types.
            Assert.True(LantavoNewToolsPortable.ReflectionIsType(typeof(ObservableCollection<int>), "Collection`1"));
            Assert.True(LantavoNewToolsPortable.ReflectionImplementsInterface(typeof(List<int>), false, "IList`1"));
            // List<T> itself is named "List`1", so the false result shows a type does not count as
            // inheriting from itself.
            Assert.False(LantavoNewToolsPortable.ReflectionInheritsType(typeof(List<int>), false, "List`1"));
            var outer = new Outer { Child = new Inner { Text = "deep" } };
            // The dotted path is followed one property at a time, Child and then Text.
            Assert.True(LantavoNewToolsPortable.ReflectionTryGetValue(outer, "Child.Text", out string text));
            Assert.Equal("deep", text);
            // An unknown property anywhere in the path gives false rather than an exception.
            Assert.False(LantavoNewToolsPortable.ReflectionTryGetValue(outer, "Child.Missing", out string _));
            Assert.True(typeof(Outer).GetProperty("Flagged").HasAttribute<ObsoleteAttribute>());
            Assert.Equal("test", typeof(Outer).GetProperty("Flagged").GetFirstAttribute<ObsoleteAttribute>().Message);
            // The member name is read from the expression tree of the lambda, not from its value.
            Assert.Equal("Child", LantavoNewToolsPortable.GetMemberName(() => outer.Child));
            Assert.Equal("Text", LantavoNewToolsPortable.GetMemberName<Inner, string>(x => x.Text));
        }

        [Fact]
        public void J25_Raise_calls_handlers_and_swallows_their_exceptions()
        {
            var seen = new List<string>();
            EventHandler handler = (s, e) => seen.Add("plain");
            // The second handler throws; Raise must still complete, and the assert below expects
            // only the first handler's entry before it.
            handler += (s, e) => throw new InvalidOperationException("handler fails");
            handler.Raise(this, EventArgs.Empty);
            PropertyChangedEventHandler changed = (s, e) => seen.Add(e.PropertyName);
            changed.Raise(this, new PropertyChangedEventArgs("Name"));
            NotifyCollectionChangedEventHandler collection = (s, e) => seen.Add(e.Action.ToString());
            collection.Raise(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            EventHandler<EventArgs> none = null;
            // Raising through a null delegate must do nothing and not throw.
            none.Raise(this, EventArgs.Empty);

            Assert.Equal(new[] { "plain", "Name", "Reset" }, seen);
        }

        [Fact]
        public void J26_Conversions_cast_change_type_and_map_enums_by_name()
        {
            // "42" becomes the int 42, so TryCast converts the string rather than casting the
            // reference.
            Assert.True(LantavoNewToolsPortable.TryCast("42", out int number));
            Assert.Equal(42, number);
            Assert.True(LantavoNewToolsPortable.TryChangeType<string, double>("1.25", out double d));
            Assert.Equal(1.25, d);
            // A failed conversion returns false and leaves the out value at its default, 0.
            Assert.False(LantavoNewToolsPortable.TryChangeType<string, int>("abc", out int bad));
            Assert.Equal(0, bad);
            Assert.False(LantavoNewToolsPortable.TryCast(new object(), out string _));
            // Convert maps values between two enum types by name, Failed to Failed, not by number.
            Assert.Equal(LantavoConnectionTestState.Failed, LantavoNewToolsPortable.Convert<LantavoConnectionTestStatus, LantavoConnectionTestState>(LantavoConnectionTestStatus.Failed));
        }

        [Fact]
        public void J27_Rotation_and_anchor_arithmetic()
        {
            // Rotations add modulo 360: 90 + 270 = 360, which wraps to no rotation.
            Assert.Equal(LantavoRotation.RotateNo, LantavoRotation.Rotate90.Plus(LantavoRotation.Rotate270));
            // 90 − 180 = −90, which wraps to 270.
            Assert.Equal(LantavoRotation.Rotate270, LantavoRotation.Rotate90.Minus(LantavoRotation.Rotate180));
            Assert.Equal(LantavoRotation.Rotate270, LantavoNewToolsPortable.AngleToRotation(-90));
            Assert.Equal(180, LantavoRotation.Rotate180.ToAngle());
            // −450 + 2 × 360 = 270, the angle brought into the range from 0 to under 360.
            Assert.Equal(270.0, LantavoNewToolsPortable.NormalizeAngle(-450));
            // Only multiples of 90 map to a rotation, so 45 throws.
            Assert.Throws<ArgumentException>(() => LantavoNewToolsPortable.AngleToRotation(45));
            Assert.Throws<ArgumentException>(() => LantavoRotation.Undefined.ToAngle());
            // Passing false makes Undefined return 0 instead of throwing.
            Assert.Equal(0, LantavoRotation.Undefined.ToAngle(false));

            // Adding 90 degrees moves an anchor one step clockwise around the page, so top left
            // becomes top right.
            Assert.Equal(LantavoAnchorPage.TopRight, LantavoAnchorPage.TopLeft.AddRotation(LantavoRotation.Rotate90));
            Assert.Equal(LantavoAnchorPage.BottomCenter, LantavoAnchorPage.TopCenter.AddRotation(LantavoRotation.Rotate180));
            // The loop covers every defined anchor value; a clockwise and a counter-clockwise step
            // must undo each other, and adding 270 must equal one counter-clockwise step.
            foreach (LantavoAnchorPage anchor in Enum.GetValues(typeof(LantavoAnchorPage)))
            {
                Assert.Equal(anchor, anchor.RotateAnchorPageBy90CW().RotateAnchorPageBy90CCW());
                Assert.Equal(anchor, anchor.AddRotation(LantavoRotation.Rotate270).RotateAnchorPageBy90CW());
            }
            Assert.True(LantavoAnchorPage.TopRight.IsAnchorPageTop() && LantavoAnchorPage.TopRight.IsAnchorPageRight());
            Assert.False(LantavoAnchorPage.CenterLeft.IsAnchorPageTop() || LantavoAnchorPage.CenterLeft.IsAnchorPageBottom());
            Assert.True(LantavoAnchorPage.BottomLeft.IsAnchorPageBottom() && LantavoAnchorPage.BottomLeft.IsAnchorPageLeft());
        }

        [Fact]
        public void J28_Dictionary_and_sequence_helpers()
        {
            // Both "red" and "rot" map to 1, which tests how lookups by value treat duplicate
            // values.
            var colours = new Dictionary<string, int> { { "red", 1 }, { "green", 2 }, { "blue", 3 }, { "rot", 1 } };
            Assert.True(colours.TryGetKey(2, out string key));
            Assert.Equal("green", key);
            // With two keys for the value 1, TryGetKey is expected to return "red", the first key
            // the dictionary enumerates.
            Assert.True(colours.TryGetKey(1, out key));
            Assert.Equal("red", key);
            // GetKeys returns every key with that value, in enumeration order.
            Assert.Equal(new[] { "red", "rot" }, colours.GetKeys(1));
            Assert.Equal(new[] { "green", "blue" }, colours.GetKeys(v => v > 1));

            var copy = new Dictionary<string, int>(colours);
            Assert.True(LantavoNewToolsPortable.DictionariesAreEqual(colours, copy, (a, b) => a == b));
            copy["blue"] = 4;
            Assert.False(LantavoNewToolsPortable.DictionariesAreEqual(colours, copy, (a, b) => a == b));
            var target = new Dictionary<string, int> { { "red", 1 }, { "old", 9 } };
            // MergeDictionaries returns true when it changed the target; afterwards the target
            // equals copy, so "old" was removed, red kept and the missing keys and the changed
            // blue value added.
            Assert.True(target.MergeDictionaries(copy, (a, b) => a == b));
            Assert.True(LantavoNewToolsPortable.DictionariesAreEqual(copy, target, (a, b) => a == b));

            var words = new[] { "b", "a", "B", "c", "a" };
            // Duplicates are judged ignoring case and the first occurrence is kept, so "B" and the
            // second "a" are dropped.
            Assert.Equal(new[] { "b", "a", "c" }, words.RemoveDuplicatesKeepOrder(StringComparer.OrdinalIgnoreCase));
            // Every occurrence of an item seen more than once is returned in its original order:
            // b, B, a, a; "c" appears once and is left out.
            Assert.Equal(new[] { "b", "B", "a", "a" }, words.GetDuplicatesKeepOrder(StringComparer.OrdinalIgnoreCase));
            // Only items appearing exactly once remain, which here is just "c".
            Assert.Equal(new[] { "c" }, words.GetUniqueKeepOrder(StringComparer.OrdinalIgnoreCase));
            // The list has five items, so index 4 is in range and index 5 is not.
            Assert.True(words.ToList().IsInRange(4));
            Assert.False(words.ToList().IsInRange(5));
            Assert.True(new[] { 1, 2 }.ArraysEqual(new[] { 1, 2 }));
            // Equality depends on order, so the same items in another order are not equal.
            Assert.False(new[] { 1, 2 }.ArraysEqual(new[] { 2, 1 }));
        }

        /// <summary>
        /// Entries match by Key alone; Value is settable so an update callback can copy new text
        /// into an entry that is kept.
        /// </summary>
        private sealed class Entry : ILantavoCompareWith<Entry>
        {
            public Entry(int key, string value)
            {
                Key = key;
                Value = value;
            }

            public int Key { get; }

            public string Value { get; set; }

            public int CompareWith(Entry other) => Key.CompareTo(other.Key);
        }

        [Fact]
        public void J29_Collections_are_reordered_and_synced_keeping_references()
        {
            var list = new ObservableCollection<string> { "a", "b", "c", "d" };
            // Moving index 0 to index 2 shifts "b" and "c" one place forward.
            list.Move(0, 2);
            Assert.Equal(new[] { "b", "c", "a", "d" }, list);
            list.ReverseCollection(useClear: false);
            Assert.Equal(new[] { "d", "a", "c", "b" }, list);
            list.ReorderCollection(orderDescending: false, useClear: false);
            Assert.Equal(new[] { "a", "b", "c", "d" }, list);

            var names = new ObservableCollection<string> { "Anna", "Bob", "Carl" };
            var inserted = new List<string>();
            var removed = new List<string>();
            // Matching ignores case, so "carl" and "anna" match existing items while "Bob" has no
            // match and "Dora" is new; only those two reach the callbacks.
            Assert.True(names.UpdateCollectionFrom(new[] { "carl", "Dora", "anna" }, StringComparer.OrdinalIgnoreCase, inserted.Add, removed.Add));
            // The result follows the source order but keeps the existing strings, "Carl" rather
            // than "carl".
            Assert.Equal(new[] { "Carl", "Dora", "Anna" }, names);
            Assert.Equal(new[] { "Dora" }, inserted);
            Assert.Equal(new[] { "Bob" }, removed);
            // The same sequence compared ordinally leaves nothing to change, so the result is
            // false and null callbacks are accepted.
            Assert.False(names.UpdateCollectionFrom(new[] { "Carl", "Dora", "Anna" }, StringComparer.Ordinal, null, null));

            var one = new Entry(1, "one");
            var three = new Entry(3, "three");
            var sorted = new ObservableCollection<Entry> { one, new Entry(2, "two"), three };
            // Keys 1 and 3 match existing entries, 2 is missing from the source and is removed,
            // and 4 is added; for each match the callback copies the new Value into the old entry.
            sorted.UpdateSortedFrom(new[] { new Entry(1, "ONE"), new Entry(3, "three"), new Entry(4, "four") }, (o, n) => o.Value = n.Value);
            Assert.Equal(new[] { 1, 3, 4 }, sorted.Select(e => e.Key));
            // Matched entries stay the same instances, so outside references to them keep seeing
            // updates.
            Assert.Same(one, sorted[0]);
            Assert.Same(three, sorted[1]);
            Assert.Equal("ONE", one.Value);
        }

        [Fact]
        public void J29_UpdateFrom_syncs_value_type_collections()
        {
            var ids = new ObservableCollection<long> { 5, 7 };
            // Value types are matched by equality; 9 is inserted and the collection is reordered
            // into the source order 9, 7, 5.
            Assert.True(ids.UpdateCollectionFrom(new long[] { 9, 7, 5 }, EqualityComparer<long>.Default, null, null));
            Assert.Equal(new long[] { 9, 7, 5 }, ids);
            var list = new List<long> { 5, 7 };
            // The cast gives the lambda a concrete delegate type for the call; since it always
            // returns false, the outcome depends only on which items exist: 5 is dropped and 3
            // added.
            Assert.True(list.UpdateFromList(new long[] { 7, 3 }, EqualityComparer<long>.Default, (Func<long, long, bool>)((a, b) => false)));
            Assert.Equal(new long[] { 7, 3 }, list);
        }

        [Fact]
        public void J30_Numbers_ranges_bits_and_gamma()
        {
            // The difference 0.05 lies within the tolerance 0.1, while 0.2 does not.
            Assert.True(1.0.AlmostEquals(1.05, 0.1));
            Assert.False(1.0.AlmostEquals(1.2, 0.1));
            // Reversing 16 bits moves bit 0 to bit 15, so 1 becomes 0x8000.
            Assert.Equal((ushort)0x8000, LantavoNewToolsPortable.ReverseBits(1));
            // 0xF0 is binary 11110000, which has four set bits.
            Assert.Equal(4u, 0xF0u.NumberOfSetBits());
            // With 5 as first argument, an input of 0 maps to 0 and an input of 1 to 1, checked to
            // six decimals.
            Assert.Equal(0.0, LantavoPrinterGamma.PrinterModifiedGamma(5, 0), 6);
            Assert.Equal(1.0, LantavoPrinterGamma.PrinterModifiedGamma(5, 1), 6);
            double nonlinear = LantavoNewToolsPortable.ValueToNonlinear(40);
            // The forward mapping must change 40, yet mapping back must restore it to three
            // decimals.
            Assert.NotEqual(40, nonlinear, 3);
            Assert.Equal(40, LantavoNewToolsPortable.ValueFromNonlinear(nonlinear), 3);
        }

        [Fact]
        public void J31_Encodings_of_bytes_guids_and_sids()
        {
            // Each byte becomes two lower-case hex digits, joined by the separator.
            Assert.Equal("0a-ff", new byte[] { 0x0A, 0xFF }.ByteArrayToHexString("-"));
            var guid = Guid.NewGuid();
            Assert.Equal(guid, LantavoNewToolsPortable.LongsToGuid(LantavoNewToolsPortable.GuidToLongs(guid)));
            // The first byte is most significant here: 0x02 × 256 + 0x01 = 0x0201.
            Assert.Equal(0x0201L, new byte[] { 0x02, 0x01, 0x00 }.BytesToInt64(0, 2));
            // The reverse variant makes the first byte least significant: 0x01 × 256 + 0x02 =
            // 0x0102.
            Assert.Equal(0x0102L, new byte[] { 0x02, 0x01, 0x00 }.BytesToInt64Reverse(0, 2));
            // Starting at offset 2 with length 1 reads only the last byte, 3.
            Assert.Equal(3L, new byte[] { 1, 2, 3 }.BytesToInt64(2, 1));
            Assert.Equal(7L, new byte[] { 7 }.BytesToInt64Reverse(0, 1));
            byte[] sid = "S-1-5-21-1004336348-1177238915-682003330-512".ConvertSidStringToSidByteArray();
            // In the binary SID layout, revision and sub-authority count take one byte each, the
            // authority six, and each of the five sub-authorities four: 1 + 1 + 6 + 5 × 4 = 28.
            Assert.Equal(28, sid.Length);
            Assert.Equal("S-1-5-21-1004336348-1177238915-682003330-512", sid.ConvertSidByteArrayToSidString());
        }

        [Fact]
        public void J32_File_names_and_dates()
        {
            Assert.True("report.pdf".IsValidFileName());
            Assert.False("a/b".IsValidFileName());
            // The "/" is replaced by the given character and the result is upper-cased.
            Assert.Equal("A_B.TXT", "a/b.txt".GetValidFileName('_'));
            var time = new DateTime(2026, 12, 18, 10, 11, 12, 345);
            // The first argument sets the number of fraction digits, three here giving ".345"; the
            // file-name form uses an underscore between date and time and dashes in the time.
            Assert.Equal("2026-12-18 10:11:12.345", time.ToStringInvariant(3, false));
            Assert.Equal("2026-12-18_10-11-12", time.ToStringInvariant(0, true));
            // DateTime.MinValue is raised to 1 January 1753, the lowest value of the SQL Server
            // datetime type.
            Assert.Equal(new DateTime(1753, 1, 1), DateTime.MinValue.GetSqlDateTime("test"));
            Assert.Equal(time, time.GetEfDateTime("test"));
            Assert.True(DateTime.Now.IsValid());
            // A time six minutes in the past already counts as invalid.
            Assert.False(DateTime.Now.AddMinutes(-6).IsValid());
        }

        [Fact]
        public void J33_Rot13_round_trips_and_shifts_letters()
        {
            // Each letter moves 13 places in the alphabet keeping its case, so "S" becomes "F" and
            // "e" becomes "r", while the digit 9 is left as it is.
            string encrypted = LantavoNewToolsPortable.SimpleEncrypt("Secret9");

            Assert.Equal("Frperg9", encrypted);
            // Shifting by 13 twice goes all the way round the 26 letters, so decrypting restores
            // the original text.
            Assert.Equal("Secret9", LantavoNewToolsPortable.SimpleDecrypt(encrypted));
        }

        [Fact]
        public void J34_Lines_and_parts_are_read_through_a_buffer()
        {
            string dir = NewTempDir();
            try
            {
                string path = Path.Combine(dir, "lines.txt");
                // The file holds 5000 characters with no line break, longer than one buffer.
                File.WriteAllBytes(path, Encoding.UTF8.GetBytes(new string('y', 5000)));
                using (var reader = new LantavoFileStreamWrapper(File.OpenRead(path)))
                using (var buffer = new LantavoBufferStream("utf-8", new MemoryStream(), false))
                {
                    // A line longer than the buffer comes back in pieces across calls; joined, the
                    // two calls return the whole text.
                    Assert.Equal(new string('y', 5000), reader.ReadEncodedLine(buffer, 0) + reader.ReadEncodedLine(buffer, 0));
                }
                // The second line holds two-byte UTF-8 letters, which must decode correctly across
                // the buffer.
                File.WriteAllBytes(path, Encoding.UTF8.GetBytes("first line\nzweite Zeile äö\nlast"));
                using (var reader = new LantavoFileStreamWrapper(File.OpenRead(path)))
                using (var buffer = new LantavoBufferStream("utf-8", new MemoryStream(), false))
                {
                    Assert.Equal("first line", reader.ReadEncodedLine(buffer, 0));
                    Assert.Equal("zweite Zeile äö", reader.ReadEncodedLine(buffer, 0));
                    Assert.Equal("last", reader.ReadEncodedLine(buffer, 0));
                    // Once the stream is exhausted, a further read returns an empty string instead
                    // of failing.
                    Assert.Equal("", reader.ReadEncodedLine(buffer, 0));
                }
                using (var reader = new LantavoFileStreamWrapper(File.OpenRead(path)))
                using (var buffer = new LantavoBufferStream("utf-8", new MemoryStream(), false))
                {
                    // Reading a part of at most 3 bytes returns the count read and leaves just
                    // those bytes in the buffer.
                    Assert.Equal(3, reader.ReadNextPart(buffer, 3));
                    Assert.Equal("fir", buffer.BufferAsEncodedString);
                }

                // 130 x's plus "END" make 133 ASCII bytes, one byte per character.
                var stream = new MemoryStream(Encoding.ASCII.GetBytes(new string('x', 130) + "END"));
                using (var parts = new LantavoBufferStream("us-ascii", stream, useStringCollector: true))
                {
                    // The first part read without a limit has 128 bytes; the limit of 10 on the
                    // next read gets only the remaining 133 − 128 = 5 bytes, "xxEND".
                    Assert.Equal(128, parts.ReadNextPart());
                    Assert.Equal(5, parts.ReadNextPart(10));
                    Assert.Equal("xxEND", parts.BufferAsEncodedString);
                    // At end of stream ReadNextPart returns 0, and the collector holds every
                    // character read so far.
                    Assert.Equal(0, parts.ReadNextPart());
                    Assert.Equal(new string('x', 130) + "END", parts.CollectedString.ToString());
                    // Reset empties the buffer so AddByte starts again at the beginning.
                    parts.Reset();
                    Assert.True(parts.AddByte((byte)'A'));
                    Assert.Equal("A", parts.BufferAsEncodedString);
                    // AddByte returns false once the buffer is full, so the loop stops with the
                    // count at the buffer size.
                    while (parts.AddByte((byte)'B')) { }
                    Assert.Equal(LantavoBuffer.BufferSize, parts.ReadWriteCount);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Theory]
        [InlineData(LantavoServerType.PrinterMachine, false, false, false)]
        [InlineData(LantavoServerType.ClientOffline, true, false, false)]
        [InlineData(LantavoServerType.ClientScanOnly, true, false, true)]
        [InlineData(LantavoServerType.ClientPrintDemo, true, true, true)]
        public void J35_Server_type_classification(LantavoServerType type, bool offline, bool withPrint, bool standalone)
        {
            // For every case the without-print result must be offline and not with-print, so the
            // two checks cannot contradict each other.
            Assert.Equal(offline, type.IsOffline());
            Assert.Equal(withPrint, type.IsOfflineWithPrint());
            Assert.Equal(offline && !withPrint, type.IsOfflineWithoutPrint());
            Assert.Equal(standalone, type.IsStandalone());
        }

        [Theory]
        [InlineData(LantavoConnectionState.Connected, LantavoConnectionTestState.Succeeded)]
        [InlineData(LantavoConnectionState.Disconnected, LantavoConnectionTestState.Unknown)]
        [InlineData(LantavoConnectionState.Connecting, LantavoConnectionTestState.InProgress)]
        [InlineData(LantavoConnectionState.Disconnecting, LantavoConnectionTestState.InProgress)]
        [InlineData(LantavoConnectionState.Error, LantavoConnectionTestState.Failed)]
        public void J35_Connection_state_maps_to_test_state(LantavoConnectionState state, LantavoConnectionTestState expected)
        {
            // Both transitional states, Connecting and Disconnecting, map to InProgress.
            Assert.Equal(expected, LantavoNewToolsPortable.ConnectionStateToConnectionTestStatus(state));
        }

        [Fact]
        public void J36_Callback_result_is_reported_on_console_and_in_trace()
        {
            string dir = NewTempDir();
            // The console writer is saved so it can be restored right after tracing and again in
            // finally, even if an assertion fails.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            try
            {
                Console.SetOut(output);
                // The flags start at the opposite of their expected values, so the asserts prove
                // each call's result was assigned.
                bool ok = false, failed = true, thrown = true;
                string[] lines = TraceInto(dir, LantavoTraceLevels.All, () =>
                {
                    // The helper returns the callback's result and writes a success or failure
                    // text to both the console and the trace.
                    ok = LantavoNewToolsPortable.ExecuteCallbackWithSurroundTracing("Job A", false, () => true);
                    // Passing true adds "(Trying again later.)" to the failure message.
                    failed = LantavoNewToolsPortable.ExecuteCallbackWithSurroundTracing("Job B", true, () => false);
                    // An exception from the callback is caught, reported and turned into false.
                    thrown = LantavoNewToolsPortable.ExecuteCallbackWithSurroundTracing("Job C", false, () => throw new IOException("disk gone"));
                });
                Console.SetOut(console);

                Assert.True(ok);
                Assert.False(failed);
                Assert.False(thrown);
                // Only the first three console lines are compared because the exception details
                // follow the "failed with exception:" line.
                Assert.Equal(new[] { "Job A succeeded.", "Job B failed.   (Trying again later.)", "Job C failed with exception:" }, output.ToString().SplitLines(true).Take(3));
                Assert.Contains("disk gone", output.ToString());
                Assert.Contains(lines, l => l.Contains("|I|") && l.EndsWith("|Job A succeeded."));
                Assert.Contains(lines, l => l.Contains("|E|") && l.EndsWith("|Job B failed.   (Trying again later.)"));
                Assert.Contains(lines, l => l.Contains("|X|") && l.EndsWith("|disk gone"));
            }
            finally
            {
                Console.SetOut(console);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void J37_Deep_clone_registry_and_id_generator()
        {
            // DeepClone throws until a clone function has been registered for that type argument;
            // the message below is compared in full, including its trailing space.
            var error = Assert.Throws<InvalidOperationException>(() => LantavoDeepCloneHelper<StringBuilder>.DeepClone(new StringBuilder()));
            Assert.Equal("A variable of type '" + typeof(LantavoDeepCloneHelper<StringBuilder>).FullName + "' was not previously initialized in current context ", error.Message);
            Assert.True(LantavoDeepCloneHelper<StringBuilder>.Initialize(sb => new StringBuilder(sb.ToString())));
            // A second registration returns false and the first one stays in force, as NotSame
            // below shows, since sb => sb would return the same instance.
            Assert.False(LantavoDeepCloneHelper<StringBuilder>.Initialize(sb => sb));
            var original = new StringBuilder("text");
            StringBuilder clone = LantavoDeepCloneHelper<StringBuilder>.DeepClone(original);
            Assert.NotSame(original, clone);
            Assert.Equal("text", clone.ToString());

            // Before InitializeNonTemporary has run in this process, new IDs are temporary:
            // negative, and each one is one lower than the last, sharing one counter.
            long temporary = LantavoIdGenerator.GenerateNewInt64<object>();
            Assert.True(temporary < 0);
            Assert.Equal(temporary - 1, LantavoIdGenerator.GenerateTemporaryInt64());
            // Only the first initialisation takes effect; the second call returns false and its
            // values are ignored.
            Assert.True(LantavoIdGenerator.InitializeNonTemporary(1000, 20));
            Assert.False(LantavoIdGenerator.InitializeNonTemporary(5, 5));
            // After initialisation with 1000 and 20, new 64-bit IDs continue at 1001, 1002 and
            // 32-bit ones at 21, whether typed by generic argument or by instance.
            Assert.Equal(1001, LantavoIdGenerator.GenerateNewInt64<object>());
            Assert.Equal(1002, LantavoIdGenerator.GenerateNewInt64(this));
            Assert.Equal(21, LantavoIdGenerator.GenerateNewInt32<object>());
            Assert.True(LantavoIdGenerator.GenerateTemporaryInt32() < 0);
        }

        /// <summary>
        /// A one-operation WCF contract used only to build the channel factory the WCF
        /// communication object wraps.
        /// </summary>
        [ServiceContract]
        public interface IPing
        {
            [OperationContract]
            string Ping(string text);
        }

        [Fact]
        public void J38_Communication_objects_move_through_states_with_events()
        {
            var events = new List<string>();
            // Each event handler records its name together with the object's state at the moment
            // the event fires, so the list shows order and state together.
            void Watch(IScpCommunicationObject o)
            {
                o.Opened += (s, e) => events.Add("Opened:" + o.State);
                o.Closing += (s, e) => events.Add("Closing:" + o.State);
                o.Closed += (s, e) => events.Add("Closed:" + o.State);
                o.Faulted += (s, e) => events.Add("Faulted:" + o.State);
            }

            var rest = new ScpCommunicationObjectRest(new EndpointAddress("http://localhost/rest"), "s1");
            Watch(rest);
            rest.Open();
            // Opening an object that is already open raises no second Opened event.
            rest.Open();
            rest.Close();
            // Unlike a plain WCF object, the REST object can be opened again after Close.
            rest.Open();
            rest.SetToFaulted();
            // Once faulted, Open throws, and Close throws too yet still moves the object to Closed
            // and raises Closed.
            Assert.Throws<CommunicationException>(() => rest.Open());
            Assert.Throws<CommunicationObjectFaultedException>(() => rest.Close());
            Assert.Equal(CommunicationState.Closed, rest.State);
            Assert.Equal(new[] { "Opened:Opened", "Closing:Closing", "Closed:Closed", "Opened:Opened", "Faulted:Faulted", "Closed:Closed" }, events);

            events.Clear();
            var factory = new ChannelFactory<IPing>(new BasicHttpBinding(), new EndpointAddress("http://localhost:8731/ping"));
            var wcf = new ScpCommunicationObjectWcf(factory, factory.Endpoint.Address, "s2");
            Watch(wcf);
            Assert.Equal(CommunicationState.Created, wcf.State);
            wcf.Open();
            Assert.Equal(CommunicationState.Opened, wcf.State);
            wcf.Close();
            // Closing the wrapper closes the wrapped factory as well.
            Assert.Equal(CommunicationState.Closed, factory.State);
            Assert.Equal(new[] { "Opened:Opened", "Closing:Closing", "Closed:Closed" }, events);
            Assert.Equal("http://localhost:8731/ping", wcf.RemoteAddress.Uri.ToString());

            string dir = NewTempDir();
            try
            {
                string[] lines = TraceInto(dir, LantavoTraceLevels.All, () => rest.TraceStateChanged(rest.State));
                // The trace text names the object by the id "s1" given to its constructor and ends
                // with a space after "state.".
                Assert.Contains(lines, l => l.EndsWith("|CommunicationObject 's1' transitioned into Closed state. "));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void J39_Common_resource_strings_come_from_the_embedded_resx()
        {
            // Only public static string properties count as resource texts; any other properties
            // of the class are filtered out.
            PropertyInfo[] texts = typeof(LantavoCommonResource).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)).ToArray();

            // The count guards against texts being added or removed without the test noticing.
            Assert.Equal(111, texts.Length);
            // The property name is passed as the assertion message so an empty text names itself
            // on failure.
            Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
            Assert.Equal("Cannot read key.", LantavoCommonResource.CannotReadKey);
            Assert.Equal("The object 'x' is disposed and cannot execute requested function or property.", LantavoCommonResource.ObjectDisposedException_DisposedInstance_Message.ExceptionFormat("x"));
            Assert.Equal("{0} common placeholder current date & time", LantavoCommonResource.CommonPlaceholder_DateTime_Description);
            Assert.Equal("{0} (SCP placeholder) File name (same as XPDL/PDL tag <VARIABLESTAMP NAME>).qq.", LantavoCommonResource.StampPlaceholder_FileName_Description);
        }
    }
}
