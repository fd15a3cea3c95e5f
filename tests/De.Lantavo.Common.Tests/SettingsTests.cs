/*
 * Tests the library's XML persistence helpers, settings merging, version info and mailbox types
 * through xUnit facts and theories. xUnit builds a fresh class instance for each test case, so
 * each case gets its own temporary folder from the constructor, and Dispose deletes that folder
 * afterwards. Tests name their files through PathOf so that every file lands inside that folder.
 * Notices subscribes a collector to a settings object before a merge, so a test can assert which
 * property-changed notices the merge raised and in what order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using De.Lantavo.Common;
using De.Lantavo.Common.FileSystem;
using De.Lantavo.Common.Model;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so each instance gets a
        /// distinct folder name and runs never share or overwrite each other's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "settings-tests-" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            // Created before any test runs because the tests write straight into this folder, and
            // File.WriteAllText does not create missing directories.
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive flag also removes any subfolders a test created, such as "src", "dst",
            // "new" and "old".
            Directory.Delete(_dir, true);
        }

        private string PathOf(string name) => Path.Combine(_dir, name);

        /// <summary>
        /// Collects names only from events raised after the subscription, so it must be called
        /// before the action under test. The handler stays attached to the source for that object's
        /// whole lifetime.
        /// </summary>
        private static List<string> Notices(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        /// <summary>
        /// Builds a header with GetXmlHeader and then overwrites its version with the given string,
        /// since the numeric argument here is 0. The folder is created first, and
        /// UTF8Encoding(false) writes the file without a byte order mark.
        /// </summary>
        private void WriteHeaderFile(string folder, string name, string version)
        {
            var header = LantavoHelperListXml.GetXmlHeader(name, 0);
            header.XmlFile.Version = version;
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), LantavoXmlManager.EntityToXml(header), new UTF8Encoding(false));
        }

        [Fact]
        public void J49_Xml_files_and_entities_round_trip()
        {
            // Comparing ToString output checks that the attribute, the child element and its text
            // all survive the save and the load.
            var element = new XElement("Root", new XAttribute("a", "1"), new XElement("Child", "text"));
            Assert.True(LantavoXmlManager.TrySave(PathOf("e.xml"), element));
            Assert.True(LantavoXmlManager.TryLoad(PathOf("e.xml"), out var loaded));
            Assert.Equal(element.ToString(), loaded.ToString());

            // Two non-default values are used so the round trip proves that both a string property
            // and an integer property are written and read back.
            var wpd = new LantavoWpdSetting { Unit = "mm", LprPrinterDriverPortNumber = 515 };
            LantavoXmlManager.SerializeInto(PathOf("wpd.xml"), wpd);
            var wpdBack = LantavoXmlManager.DeserializeFrom<LantavoWpdSetting>(PathOf("wpd.xml"));
            Assert.Equal("mm", wpdBack.Unit);
            Assert.Equal(515, wpdBack.LprPrinterDriverPortNumber);

            // Parsing the returned string shows that Name is written as an attribute of the root
            // element. The stream overload of XmlToEntity takes the caller's XmlSerializer instead
            // of creating its own.
            string xml = LantavoXmlManager.EntityToXml(new LantavoProgram { Name = "Viewer", Version = "2.1" });
            Assert.Equal("Viewer", XDocument.Parse(xml).Root.Attribute("Name").Value);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                var program = LantavoXmlManager.XmlToEntity<LantavoProgram>(stream, new XmlSerializer(typeof(LantavoProgram)));
                Assert.Equal("2.1", program.Version);
            }
        }

        [Fact]
        public void J49_Unreadable_files_are_reported_not_loaded()
        {
            // An unclosed tag makes the file malformed. TryLoad reports this by returning false
            // with a null element instead of throwing. DeserializeFrom throws
            // SerializationException both for this file and for a file that does not exist.
            // ReadXmlFile and GetXmlHeader return null.
            File.WriteAllText(PathOf("bad.xml"), "<not closed");
            Assert.False(LantavoXmlManager.TryLoad(PathOf("bad.xml"), out var element));
            Assert.Null(element);
            Assert.Throws<SerializationException>(() => LantavoXmlManager.DeserializeFrom<LantavoWpdSetting>(PathOf("bad.xml")));
            Assert.Throws<SerializationException>(() => LantavoXmlManager.DeserializeFrom<LantavoWpdSetting>(PathOf("missing.xml")));
            Assert.Null(LantavoHelperListXml.ReadXmlFile<string>(PathOf("bad.xml")));
            Assert.Null(LantavoXmlManager.GetXmlHeader(PathOf("bad.xml")));
        }

        [Fact]
        public void J50_SecureSerializeInto_replaces_file_and_keeps_backup()
        {
            // After the second save, the main file holds the new content and the backup holds the
            // previous content. The file listing shows that exactly these two files remain and no
            // temporary file is left behind.
            string file = PathOf("wpd.xml"), backup = PathOf("wpd.bak");
            LantavoXmlManager.SecureSerializeInto(file, backup, new LantavoWpdSetting { Unit = "first" });
            LantavoXmlManager.SecureSerializeInto(file, backup, new LantavoWpdSetting { Unit = "second" });

            Assert.Equal("second", LantavoXmlManager.DeserializeFrom<LantavoWpdSetting>(file).Unit);
            Assert.Equal("first", LantavoXmlManager.DeserializeFrom<LantavoWpdSetting>(backup).Unit);
            Assert.Equal(new[] { "wpd.bak", "wpd.xml" }, Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void J51_Headers_decide_replacement_and_list_files_round_trip()
        {
            // The source version 2.0 is newer than the target version 1.5, so the target file is
            // replaced. Reading the target header afterwards proves that the copy happened.
            string source = PathOf("src"), target = PathOf("dst");
            WriteHeaderFile(source, "media.xml", "2.0");
            WriteHeaderFile(target, "media.xml", "1.5");
            LantavoXmlManager.ReplaceXmlIfNecessary("media.xml", source, target);
            Assert.Equal("2.0", LantavoXmlManager.GetXmlHeader(Path.Combine(target, "media.xml")).XmlFile.Version);

            // The header is built with the number 3, which comes back as the version string "3".
            // The reader module name is the full name of the assembly that contains
            // LantavoHelperListXml.
            string listPath = LantavoHelperListXml.GetXmlFilePath(_dir, "list.xml");
            Assert.True(LantavoHelperListXml.WriteXmlFile(listPath, LantavoHelperListXml.GetXmlHeader("list.xml", 3), new List<string> { "a", "b" }));
            var list = LantavoHelperListXml.ReadXmlFile<string>(listPath);
            Assert.Equal(new[] { "a", "b" }, list.List);
            Assert.Equal("3", list.XmlHeader.XmlFile.Version);
            Assert.Equal(typeof(LantavoHelperListXml).Assembly.FullName, list.XmlHeader.ReaderModule.Name);

            // FromListEntry takes a snapshot from a mailbox entry. CopyFrom overwrites all the
            // fields of the blank copy, so IsEqualTo then holds even though the copy started as
            // (0, false, 0).
            var mailbox = new LantavoMailboxInfo(7, "Archive", true, LantavoMailboxGroup.Local, "scan####");
            var snapshot = LantavoHelperIdActive.FromListEntry(mailbox);
            var copy = new LantavoHelperIdActive(0, false, 0);
            copy.CopyFrom(snapshot);
            Assert.True(copy.IsEqualTo(snapshot));
        }

        [Theory]
        [InlineData(null, "1.0", true)]
        [InlineData("1.0", "1.1", true)]
        [InlineData("1.2", "1.2.0", true)]
        [InlineData("2.0", "2.0", false)]
        [InlineData("2.1", "2.0.5", false)]
        public void J51_Only_a_newer_source_version_needs_an_update(string oldVersion, string newVersion, bool expected)
        {
            // Only the new file is always written. A null old version leaves the old file missing,
            // and that case must also report that an update is needed.
            WriteHeaderFile(PathOf("new"), "f.xml", newVersion);
            if (oldVersion != null)
            {
                WriteHeaderFile(PathOf("old"), "f.xml", oldVersion);
            }
            // "1.2" to "1.2.0" counting as newer agrees with System.Version ordering, where an
            // unset build part (-1) sorts below 0. "2.1" beats "2.0.5" because the minor parts are
            // compared before the build parts.
            Assert.Equal(expected, LantavoXmlManager.XmlNeedsToBeUpdated(PathOf("new/f.xml"), PathOf("old/f.xml")));
        }

        [Fact]
        public void J52_Settings_have_defaults_and_merge_with_change_notices()
        {
            // A fresh server setting creates its nested settings, so they are never null, and it
            // uses 80 as the default web server port.
            var server = new LantavoServerSetting();
            Assert.NotNull(server.SystemSetting);
            Assert.NotNull(server.ServerSettingDynamic);
            Assert.Equal(80, server.WebserverPort);
            Assert.Equal(20, new LantavoHistoryQueueSetting().MaxQueueSize);

            var wpd = new LantavoWpdSetting();
            // Only Unit differs from the defaults, so the merge must raise exactly one notice.
            // Properties whose values are unchanged raise nothing.
            var names = Notices(wpd);
            wpd.Merge(new LantavoWpdSetting { Unit = "inch" });
            Assert.Equal(new[] { LantavoWpdSetting.UnitPropertyName }, names);

            // Zoom entries are matched by MediaId. Entry 1 is missing from the other list and is
            // removed, entry 2 is kept as the same instance and takes ZoomX 1.5, and entry 3 is
            // added. The result is the ids 2 and 3, in that order.
            var host = new LantavoHostPrinterSetting();
            var kept = new ScpMediaZoom(2);
            host.MediaZoom.Add(new ScpMediaZoom(1));
            host.MediaZoom.Add(kept);
            var other = new LantavoHostPrinterSetting();
            other.MediaZoom.Add(new ScpMediaZoom(2) { ZoomX = 1.5 });
            other.MediaZoom.Add(new ScpMediaZoom(3));
            host.Merge(other);
            Assert.Equal(new long[] { 2, 3 }, host.MediaZoom.Select(z => z.MediaId));
            Assert.Same(kept, host.MediaZoom[0]);
            Assert.Equal(1.5, kept.ZoomX);

            var touch = new LantavoTouchClientSetting();
            touch.Merge(new LantavoTouchClientSetting { DefaultLanguage = "de" });
            Assert.Equal("de", touch.DefaultLanguage);

            // The values contain format placeholders, and ToString must show them literally
            // instead of treating them as format arguments.
            var domain = LantavoDomainSetting.Create();
            domain.UserName = "user{1}";
            domain.ServerName = "dc{0}";
            Assert.Contains("ServerName='dc{0}'", domain.ToString());
            Assert.Contains("UserName='user{1}'", domain.ToString());
        }

        [Theory]
        [InlineData(LantavoCardReaderSettingMergeMode.FromController, true, false)]
        [InlineData(LantavoCardReaderSettingMergeMode.FromUser, false, true)]
        [InlineData(LantavoCardReaderSettingMergeMode.All, true, true)]
        [InlineData(LantavoCardReaderSettingMergeMode.Unknown, false, false)]
        public void J52_Card_reader_merge_takes_the_halves_of_its_mode(LantavoCardReaderSettingMergeMode mode, bool controller, bool user)
        {
            // The list reference is captured first so the test can check that the merge fills the
            // existing list instead of replacing it.
            var setting = new LantavoCardReaderSetting();
            var available = setting.AvailableCardReaders;
            var other = new LantavoCardReaderSetting { DetectedCardReader = "R1", CardReaderName = "R2" };
            other.AvailableCardReaders.Add("R1");

            // The controller half is DetectedCardReader plus AvailableCardReaders, and the user
            // half is CardReaderName. All copies both halves and Unknown copies neither. Any half
            // that is not copied keeps its default of an empty string or an empty list.
            setting.Merge(other, mode);

            Assert.Same(available, setting.AvailableCardReaders);
            Assert.Equal(controller ? "R1" : "", setting.DetectedCardReader);
            Assert.Equal(controller ? 1 : 0, setting.AvailableCardReaders.Count);
            Assert.Equal(user ? "R2" : "", setting.CardReaderName);
        }

        [Fact]
        public void J53_System_setting_survives_a_file_and_merges_into_its_own_parts()
        {
            // Values are set on several nested settings so that one file round trip and one merge
            // cover every nested part at once.
            var source = new LantavoSystemSetting { UseKipConnect = true };
            source.SmtpSetting.Server = "localhost";
            source.SmtpSetting.Port = 2525;
            source.SmtpSetting.SslUsage = LantavoSslUsage.Ssl;
            source.SnmpSetting.PrivacyProtocol = LantavoSnmpUserPrivacyProtocol.Aes128;
            source.FileFormatSetting.OutputFormat = ScpImageDataOutputFormat.Tiff;
            source.DealerInfoSetting.Name = "Dealer";
            source.CardReaderSetting.DetectedCardReader = "R1";
            source.CardReaderSetting.CardReaderName = "R2";
            source.PowerSaveSetting.PowerSaveTimerTypes = ScpPowerSaveTimerTypes.UpDownTimer;
            LantavoXmlManager.SerializeInto(PathOf("system.xml"), source);
            var loaded = LantavoXmlManager.DeserializeFrom<LantavoSystemSetting>(PathOf("system.xml"));

            var target = new LantavoSystemSetting();
            // Nested settings are merged in place. The SMTP object keeps its identity, and its
            // notices arrive in the order Server, Port, SslUsage.
            var smtp = target.SmtpSetting;
            var smtpNames = Notices(smtp);
            target.Merge(loaded);

            Assert.Same(smtp, target.SmtpSetting);
            Assert.Equal(new[] { "Server", "Port", "SslUsage" }, smtpNames);
            Assert.Equal(2525, target.SmtpSetting.Port);
            Assert.True(target.UseKipConnect);
            Assert.Equal(LantavoSnmpUserPrivacyProtocol.Aes128, target.SnmpSetting.PrivacyProtocol);
            Assert.Equal(ScpImageDataOutputFormat.Tiff, target.FileFormatSetting.OutputFormat);
            Assert.Equal("Dealer", target.DealerInfoSetting.Name);
            Assert.Equal("R1", target.CardReaderSetting.DetectedCardReader);
            Assert.Equal("R2", target.CardReaderSetting.CardReaderName);
            Assert.Equal(ScpPowerSaveTimerTypes.UpDownTimer, target.PowerSaveSetting.PowerSaveTimerTypes);

            var statics = new LantavoSystemSettingStatic();
            // PinFormat is used as a regular expression. The default accepts "1234", while the
            // merged pattern ^\d{6}$ needs exactly six digits and so rejects it.
            Assert.Matches(statics.PinFormat, "1234");
            statics.Merge(new LantavoSystemSettingStatic { PinFormat = @"^\d{6}$" });
            Assert.DoesNotMatch(statics.PinFormat, "1234");
        }

        [Fact]
        public void J54_Power_save_schedule_merges_and_reports_entry_changes()
        {
            var setting = new ScpPowerSaveSetting();
            // The defaults are 14 minutes for warm sleep and 44 minutes for cold sleep, and they
            // are reached through the power-state dictionary.
            Assert.Equal(TimeSpan.FromMinutes(14), setting.PowerSaveIdleEvents[ScpPrinterPowerState.WarmSleep].IdleTime);
            Assert.Equal(TimeSpan.FromMinutes(44), setting.PowerSaveIdleEvents[ScpPrinterPowerState.ColdSleep].IdleTime);

            var other = new ScpPowerSaveSetting();
            // The string setter parses "01:30:00" into an idle time of 90 minutes. The Monday
            // power-up time is set as a string as well.
            other.PowerSaveIdleEvents[ScpPrinterPowerState.ColdSleep].IdleTimeString = "01:30:00";
            other.PowerSaveUpDownSetting.PowerSaveUpDownEvents[DayOfWeek.Monday].PowerUpString = "07:00:00";
            LantavoXmlManager.SerializeInto(PathOf("power.xml"), other);
            var loaded = LantavoXmlManager.DeserializeFrom<ScpPowerSaveSetting>(PathOf("power.xml"));

            var idleChanges = new List<string>();
            var upDownChanges = new List<string>();
            // Idle entries and up-down entries report changes through separate events. Each event
            // must fire exactly once, for the one entry property that changed.
            setting.PowerSaveIdleChanged += (s, e) => idleChanges.Add(e.PropertyName);
            setting.PowerSaveUpDownSetting.PowerSaveUpDownChanged += (s, e) => upDownChanges.Add(e.PropertyName);
            setting.Merge(loaded);

            Assert.Equal(TimeSpan.FromMinutes(90), setting.PowerSaveIdleEvents[ScpPrinterPowerState.ColdSleep].IdleTime);
            Assert.Equal(new[] { ScpIdleTimeEntry.IdleTimePropertyName }, idleChanges);
            Assert.Equal(new[] { LantavoPowerUpDownEntry.PowerUpPropertyName }, upDownChanges);
            // The copy constructor has to carry the merged up-down schedule, including the Monday
            // power-up string.
            Assert.Equal("07:00:00", new ScpPowerSaveSetting(setting).PowerSaveUpDownSetting.PowerSaveUpDownEvents[DayOfWeek.Monday].PowerUpString);
        }

        [Fact]
        public void J55_Program_version_comes_from_the_assembly_and_mismatches_are_flagged()
        {
            var assembly = typeof(LantavoProgramVersionInfo).Assembly;
            // The version is read from the assembly that is passed in, so it must equal that
            // assembly's own version number.
            var info = new LantavoProgramVersionInfo("Common", assembly);
            Assert.Equal(assembly.GetName().Version, info.Version);
            var copy = new LantavoProgramVersionInfo(info);
            Assert.Equal(info.Version, copy.Version);
            Assert.Equal("Common", copy.DisplayName);

            // With 2.1 and 2.0.5 the mismatch is reported as server-newer and not client-newer.
            // Two equal versions report no mismatch at all.
            var mismatch = new LantavoVersionMismatch(new Version(2, 1), new Version(2, 0, 5));
            Assert.True(mismatch.HasMismatch);
            Assert.True(mismatch.ServerNewer);
            Assert.False(mismatch.ClientNewer);
            Assert.False(new LantavoVersionMismatch(new Version(1, 2), new Version(1, 2)).HasMismatch);
        }

        [Theory]
        [InlineData("1.2")]
        [InlineData("1.2.3")]
        [InlineData("1.2.3.4")]
        public void J55_A_version_info_copies_versions_of_any_length(string version)
        {
            // Version equality compares every part, including unset ones, so "1.2" is not equal to
            // "1.2.0". The copy must therefore keep the exact number of parts.
            var original = new LantavoProgramVersionInfo { Version = new Version(version) };
            Assert.Equal(new Version(version), new LantavoProgramVersionInfo(original).Version);
        }

        [Fact]
        public void J56_Mailbox_entry_from_type_copies_compares_and_hides_password()
        {
            // The entry takes its abilities from the type's action flags: it can be written, but
            // since CanBeRead is not set, it cannot be read.
            var type = new LantavoMailboxType("Mail", "Key", 3, LantavoMailboxGroup.Local, LantavoMailboxSetupFields.Server, 0,
                LantavoMailboxActions.CanBeWritten, 25, null);
            var mailbox = new LantavoMailboxInfo(type) { Password = "Secret" };
            Assert.True(mailbox.CanBeWritten);
            Assert.False(mailbox.CanBeRead);
            // The default naming schema expands with its counter to "scan0001". The stored
            // encrypted password differs from the plain text, but after a file round trip Password
            // reads back as "Secret".
            Assert.Equal("scan0001", LantavoMailboxInfo.ExpandNamingSchema(mailbox.NamingSchema, mailbox.NamingSchemaCounter).Item1);
            Assert.NotEqual("Secret", mailbox.EncryptedPassword);

            LantavoXmlManager.SerializeInto(PathOf("mailbox.xml"), mailbox);
            var loaded = LantavoXmlManager.DeserializeFrom<LantavoMailboxInfo>(PathOf("mailbox.xml"));
            Assert.Equal("Secret", loaded.Password);
            var copy = new LantavoMailboxInfo(loaded);
            // ContentEquals compares the copy field by field, so changing only the recipient mode
            // is enough to make the two differ.
            Assert.True(copy.ContentEquals(mailbox));
            copy.EmailRecipientMode = LantavoEmailAddressMode.UserEmail;
            Assert.False(copy.ContentEquals(mailbox));
        }

        [Theory]
        [InlineData("scan-####", 5, "scan-0005", "")]
        [InlineData("scan-####", 9999, "scan-9999", "")]
        [InlineData("scan-####", 10000, "scan-10000", "scan-#####")]
        [InlineData("scan-####.x", 123456, "scan-123456.x", "scan-######.x")]
        [InlineData("scan", 7, "scan", "")]
        public void J56_Naming_pattern_expands_and_widens(string schema, int counter, string name, string widened)
        {
            // The run of # is replaced with the counter padded with zeros. When the counter has
            // more digits than the run, all digits are kept, and Item2 returns the schema widened
            // to one # per digit, for example 10000 gives "#####". Otherwise Item2 is empty, and a
            // schema without # stays unchanged.
            var result = LantavoMailboxInfo.ExpandNamingSchema(schema, counter);
            Assert.Equal(name, result.Item1);
            Assert.Equal(widened, result.Item2);
        }

        [Theory]
        [InlineData(LantavoMailboxSetupFields.Password, (LantavoMailboxSetupFields)0, LantavoFieldAvailability.Needed)]
        [InlineData(LantavoMailboxSetupFields.Password, LantavoMailboxSetupFields.Password, LantavoFieldAvailability.Needed)]
        [InlineData((LantavoMailboxSetupFields)0, LantavoMailboxSetupFields.Password, LantavoFieldAvailability.Optional)]
        [InlineData(LantavoMailboxSetupFields.Username, (LantavoMailboxSetupFields)0, LantavoFieldAvailability.Forbidden)]
        public void J57_Mailbox_type_derives_field_availability(LantavoMailboxSetupFields required, LantavoMailboxSetupFields optional, LantavoFieldAvailability expected)
        {
            var type = new LantavoMailboxType("Ftp", "Key", 4, LantavoMailboxGroup.Local, required, optional,
                LantavoMailboxActions.CanTestConnectionExplicitly, 21, null);
            // A required field is Needed even when it is also optional. A field that is only
            // optional is Optional, and a field that is neither is Forbidden. Username in the last
            // case does not change the password result.
            Assert.Equal(expected, type.PasswordNeeded);
            // CanTestConnectionExplicitly makes an explicit test optional. ConnectionTestNeeded
            // stays Forbidden because that action is not set.
            Assert.Equal(LantavoFieldAvailability.Optional, type.ExplicitTestPossible);
            Assert.Equal(LantavoFieldAvailability.Forbidden, type.ConnectionTestNeeded);
        }

        [Fact]
        public void J58_Mailbox_requests_are_validated_and_responses_typed()
        {
            var request = new LantavoMailboxRequest(LantavoMailboxRequestType.GetChildren, new LantavoFileInfoBasic(7, "/in"));
            // The error message is null only when both the request type and the mailbox id match
            // the request. A different id or a different type produces a message.
            Assert.Null(request.GetErrorMessage(LantavoMailboxRequestType.GetChildren, 7));
            Assert.NotNull(request.GetErrorMessage(LantavoMailboxRequestType.GetChildren, 8));
            Assert.NotNull(request.GetErrorMessage(LantavoMailboxRequestType.GetRoot));

            // A download target must use the file system module's mailbox id. The constructor
            // throws ArgumentException for any other id, for example 6, and also for a null
            // test-path object.
            var download = new LantavoMailboxRequest(LantavoMailboxRequestType.DownloadFile, new LantavoFileInfoBasic(7, "/in/a.pdf"),
                new LantavoFileInfoBasic(LantavoMailboxInfo.FileSystemModuleMailboxId, "/tmp/a.pdf"));
            Assert.Null(download.GetErrorMessage(LantavoMailboxRequestType.DownloadFile, 7));
            Assert.Throws<ArgumentException>(() => new LantavoMailboxRequest(LantavoMailboxRequestType.DownloadFile,
                new LantavoFileInfoBasic(7, "/in/a.pdf"), new LantavoFileInfoBasic(6, "/tmp/a.pdf")));
            Assert.Throws<ArgumentException>(() => new LantavoMailboxRequest(LantavoMailboxRequestType.TestPath, (LantavoMailboxTestPathObject)null));

            var path = new LantavoMailboxTestPathObject(7, "/in", "a", ".pdf", true, "scan####", 1);
            LantavoXmlManager.SerializeInto(PathOf("request.xml"), new LantavoMailboxRequest(LantavoMailboxRequestType.TestPath, path));
            var loaded = LantavoXmlManager.DeserializeFrom<LantavoMailboxRequest>(PathOf("request.xml"));
            Assert.Null(loaded.GetErrorMessage(LantavoMailboxRequestType.TestPath, 7));

            // The two objects differ in size, name, date and the last argument but share their
            // mailbox id and path. The comparer treats them as equal, so Distinct leaves one
            // object.
            var first = new LantavoMailboxObject(7, "/in/a.pdf", 10, "a", true, false, null, "a");
            var same = new LantavoMailboxObject(7, "/in/a.pdf", 99, "b", true, false, DateTime.Now, "b");
            var response = new LantavoMailboxResponse(LantavoMailboxRequestType.GetChildren, new[] { first, same }, 7);
            Assert.Single(response.MailboxObjects.Distinct(new LantavoMailboxObjectEqualityComparer()));
            // Passing a bool result for GetChildren throws ArgumentException, while the array form
            // shown above is accepted.
            Assert.Throws<ArgumentException>(() => new LantavoMailboxResponse(LantavoMailboxRequestType.GetChildren, true, 7));
            Assert.Equal(LantavoMailboxExceptionType.InvalidPath,
                new LantavoMailboxException(LantavoMailboxExceptionType.InvalidPath, "no", 7).ExceptionType);
        }
    }
}
