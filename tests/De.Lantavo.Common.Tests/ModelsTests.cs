/*
 * Tests the printer, media, scanner and list-entry model types. It covers copying, value
 * comparison, merging printer-state snapshots by update mode, property-change notices, and small
 * calculations such as level fractions and resolution clamping. Three builders supply data:
 * Placeholder makes a list entry, State makes a printer state whose error, cartridge level and
 * media width vary, and FolderInfo makes a folder with folding programs by index. Most tests build
 * two objects, merge or copy one into the other and then check ValueEquals, which pins down what
 * each merge mode carries over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using De.Lantavo.Printer;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// The description is derived from the id, so copies and comparisons cover that field too.
        /// </summary>
        private static LantavoPlaceholder Placeholder(int id, string name, int order)
        {
            return new LantavoPlaceholder { Id = id, DisplayName = name, Order = order, Description = "d" + id };
        }

        /// <summary>
        /// Builds one of each part: a 200 ml cartridge at the given level, one installed roll
        /// feeder loaded with mediaId and width sizeX, and a rear exit tray. It adds a print head
        /// whose Index is mediaId joined with level ("M1" and 150 give "M1150"), a 50 m stacker at
        /// level/10, and an A0 size of width sizeX.
        /// </summary>
        private static LantavoPrinterStateInfo State(ScpPrinterErrors errors, double level, string mediaId, double sizeX)
        {
            var state = new LantavoPrinterStateInfo();
            state.State.Errors = errors;
            var cartridge = new ScpColorantCartridge { Index = 1, Name = "K" };
            cartridge.Level.Unit = ScpCartridgeUnit.Milliliters;
            cartridge.Level.Capacity = 200;
            cartridge.Level.Level = level;
            state.ColorantCartridges.Add(cartridge);
            var feeder = new LantavoFeeder { Index = 1, Name = "Roll 1", Type = ScpFeederType.Roll };
            feeder.Installed.Installed = true;
            feeder.LoadedMedia.MediaIdBidi.MediaId = mediaId;
            feeder.LoadedMedia.MediaSize.X = sizeX;
            feeder.LoadedMedia.MediaSize.Y = 99999;
            state.Feeders.Add(feeder);
            var tray = new LantavoExitTray { Index = 1, Location = ScpExitTrayLocation.Rear };
            tray.Installed.Installed = true;
            state.ExitTray.Add(tray);
            state.PrintHeads = new ScpPrintHeads();
            state.PrintHeads.PrintHead.Add(new ScpPrintHead { Index = mediaId + level });
            state.FinishingDevices.Stacker = new LantavoStacker { Index = 1 };
            state.Stacker.RemainingCapacity.Unit = LantavoFeederUnit.Meters;
            state.Stacker.RemainingCapacity.Capacity = 50;
            state.Stacker.RemainingCapacity.Value = level / 10;
            state.MediaSizes.MediaSizes.Add(new LantavoMediaSize { Id = 7, DisplayName = "A0", X = sizeX, Y = 1189, CutType = LantavoMediaCutType.CutPaper });
            return state;
        }

        private static LantavoFolderInfo FolderInfo(params int[] indexes)
        {
            var info = new LantavoFolderInfo();
            // Prepares the collection properties before Programs is filled.
            info.EnsureCollectionPropertiesCreated();
            foreach (int index in indexes)
            {
                info.Programs.Add(new LantavoFoldingProgram { Index = index, DisplayName = "P" + index });
            }
            return info;
        }

        [Fact]
        public void J59_List_entries_compare_sort_copy_and_export_only_enabled_entries()
        {
            var a = Placeholder(3, "Date", 2);
            var copy = new LantavoPlaceholder();
            // A new placeholder is invalid. After CopyContentFrom it is valid and value-equal to
            // the source.
            Assert.False(copy.CheckValidity());
            Assert.True(copy.CopyContentFrom(a, false));
            Assert.True(copy.CheckValidity());
            Assert.True(copy.ValueEquals(a, false, false));
            // VariableText wraps the display name in braces.
            Assert.Equal("{Date}", copy.VariableText);
            copy.Order = 9;
            Assert.False(copy.ValueEquals(a, false, false));
            // The third argument lets ValueEquals overlook the differing Order.
            Assert.True(copy.ValueEquals(a, false, true));

            var list = new List<ILantavoListEntry> { copy, Placeholder(5, "Time", 1), a };
            // SortComparer orders by Order: Time (1, id 5), then a (2, id 3), then copy (9, id 3).
            list.Sort(LantavoListEntry.SortComparer);
            Assert.Equal(new[] { 5, 3, 3 }, list.Select(x => x.Id));
            Assert.Equal(new[] { 1, 2, 9 }, list.Select(x => x.Order));

            var enabled = new ScpEnabledListEntriesContainer { FullName = "Placeholders", DisplayName = "P" };
            enabled.Entries.Add(new ScpEnabledListEntry { ListEntry = a, IsEnabled = true });
            enabled.Entries.Add(new ScpEnabledListEntry { ListEntry = Placeholder(5, "Time", 1), IsEnabled = false });
            // Only enabled entries reach the plain container, as the same instance. ResetIds
            // renumbers them from 0, so the original placeholder a is changed.
            var container = new ScpListEntriesContainer(enabled);
            container.ResetIds();
            Assert.Equal("Placeholders", container.FullName);
            Assert.Same(a, Assert.Single(container.Entries));
            Assert.Equal(0, a.Id);
        }

        [Fact]
        public void J60_Page_size_visibility_cascades_from_main_group_to_size()
        {
            var size = new LantavoPageSize { Id = 4, DisplayName = "A4", Width = 297, Height = 210, GroupId = 5, IsVisible = true, IsActive = true, TagType = LantavoTagType.SystemTag };
            var group = new LantavoPageSizeGroup { Id = 5, DisplayName = "ISO A", MainGroupId = 6, IsVisible = true, IsActive = true };
            var mainGroup = new LantavoPageSizeMainGroup { Id = 6, DisplayName = "ISO", IsVisible = true, IsActive = true };
            var helper = new LantavoPageSizeHelper(size, group, mainGroup);

            // The size is 297 wide and 210 high. After CorrectAndCheckValidity the helper reports
            // width 210 and height 297.
            Assert.True(helper.CorrectAndCheckValidity());
            Assert.Equal(210, helper.Width);
            Assert.Equal(297, helper.Height);
            // The size carries SystemTag, so only that tag type counts as an active visible group.
            Assert.True(helper.IsActiveVisibleGroup(LantavoTagType.SystemTag));
            Assert.False(helper.IsActiveVisibleGroup(LantavoTagType.UserTag));

            var changed = new List<string>();
            helper.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Hiding the main group two levels up hides the helper and raises an IsVisible notice
            // on it.
            helper.PageSizeGroupHelper.PageSizeMainGroup.IsVisible = false;

            Assert.False(helper.IsVisible);
            Assert.False(helper.IsActiveVisibleGroup(null));
            Assert.Contains("IsVisible", changed);
        }

        [Fact]
        public void J61_Notification_placeholder_copy_and_next_metered_mail_time()
        {
            var source = new LantavoNotificationPlaceholder { Id = 2, DisplayName = "JobName", Description = "Name of the job", NotificationEvents = LantavoNotificationPlaceholder.NotificationTypesJob };
            var copy = new LantavoNotificationPlaceholder();
            Assert.True(copy.CopyContentFrom(source, false));
            Assert.True(copy.ContentEquals(source));
            Assert.True(copy.ValueEquals(source, false, false));
            copy.Description = "other";
            Assert.False(copy.ValueEquals(source, false, false));

            var entry = new LantavoNotificationEntry { EmailSendingTime = TimeSpan.FromHours(8), EmailSendingWeekday = DayOfWeek.Monday };
            // A Wednesday at 9:00, after the 8:00 sending time. Daily gives the next day at 8:00,
            // and Weekly the coming Monday at 8:00. Monthly on day 10 gives the 10th of the
            // following month, because this month's 10th has passed.
            var wednesday = new DateTime(2026, 12, 16, 9, 0, 0);
            entry.EmailSendingInterval = LantavoNotificationInterval.Daily;
            Assert.Equal(new DateTime(2026, 12, 17, 8, 0, 0), entry.NextMeteredEmailSendingTime(wednesday));
            entry.EmailSendingInterval = LantavoNotificationInterval.Weekly;
            Assert.Equal(new DateTime(2026, 12, 21, 8, 0, 0), entry.NextMeteredEmailSendingTime(wednesday));
            entry.EmailSendingInterval = LantavoNotificationInterval.Monthly;
            entry.EmailSendingDayOfMonth = 10;
            Assert.Equal(new DateTime(2027, 1, 10, 8, 0, 0), entry.NextMeteredEmailSendingTime(wednesday));
            entry.EmailSendingInterval = LantavoNotificationInterval.Unknown;
            // An Unknown interval has no next time and throws.
            Assert.Throws<InvalidOperationException>(() => entry.NextMeteredEmailSendingTime(wednesday));
        }

        [Fact]
        public void J62_Media_sizes_fit_feeders_and_loaded_media_matches_the_list()
        {
            var list = new LantavoMediaSizeList();
            list.MediaSizes.Add(new LantavoMediaSize { Id = 1, DisplayName = "A0 roll", X = 841, Y = 99999, CutType = LantavoMediaCutType.RollPaper });
            list.MediaSizes.Add(new LantavoMediaSize { Id = 2, DisplayName = "A3", X = 297, Y = 420, CutType = LantavoMediaCutType.CutPaper });
            var roll = new LantavoFeeder { Index = 1, Type = ScpFeederType.Roll };
            roll.Installed.Installed = true;
            var sheet = new LantavoFeeder { Index = 2, Type = ScpFeederType.Sheet };
            sheet.Installed.Installed = true;

            // Roll returns only sizes a roll feeder can take, here the roll-cut size 1. Any yields
            // both ids, in no fixed order.
            Assert.Equal(new[] { 1 }, list.PossibleMediaSizes(new[] { roll, sheet }, ScpFeederType.Roll).Select(x => x.Id));
            Assert.Equal(new[] { 1, 2 }, list.PossibleMediaSizes(new[] { roll, sheet }, ScpFeederType.Any).Select(x => x.Id).OrderBy(x => x));

            var loaded = new LantavoLoadedMedia();
            loaded.MediaSize.CutType = LantavoMediaCutType.RollPaper;
            loaded.MediaSize.X = 842.5;
            loaded.MediaSize.Y = 15000;
            // A loaded roll 842.5 wide and 15000 long is matched to the 841-wide roll size and
            // takes its id and name from the list.
            loaded.MatchMediaSize(list);
            Assert.Equal(1, loaded.MediaSize.Id);
            Assert.Equal("A0 roll", loaded.MediaSize.DisplayName);

            var copy = new LantavoMediaSize();
            copy.Merge(list.MediaSizes[1]);
            Assert.True(copy.ValueEquals(list.MediaSizes[1]));
            // 297 by 420 is taller than wide, hence Portrait. Scaling from width 297 to 594 gives
            // 2.0.
            Assert.Equal(LantavoOrientation.Portrait, copy.Orientation);
            Assert.Equal(2.0, LantavoMediaSize.CalculateScalingFactor(copy, new LantavoMediaSize { X = 594 }));

            var media = new LantavoMediaInfo { MediaId = 12, DisplayName = "Bond" };
            media.SystemTags.Add(1);
            foreach (int id in new[] { 3, 1 })
            {
                var version = new LantavoMediaInfoVersion { Id = id, DisplayName = "v" + id };
                version.MediaType.MediaTypeParameter = "PAPER";
                version.MediaType.MediaSubTypeParameter = "BOND";
                version.MediaColorantCompatibilities.Add(new LantavoMediaColorantCompatibility());
                media.MediaInfoVersions.Add(version);
            }
            // The copy constructor gives the copy its own version objects.
            var mediaCopy = new LantavoMediaInfo(media);
            Assert.NotSame(media.MediaInfoVersions[0], mediaCopy.MediaInfoVersions[0]);
            // Of versions 3 and 1, version 3 is reported as active.
            Assert.Equal(3, mediaCopy.ActiveMediaInfoVersion().Id);
            Assert.False(mediaCopy.IsTemplate);
            Assert.Equal(new[] { 1 }, mediaCopy.GetAllTags());
            // Media type matching ignores case, so "paper" and "bond" fit PAPER and BOND.
            Assert.True(mediaCopy.ActiveMediaInfoVersion().MediaType.FitsFullMediaType("paper", "bond"));
            var clone = media.MediaInfoVersions[0].CloneWithoutColorantCompatibilities();
            Assert.Null(clone.MediaColorantCompatibilities);
            Assert.Equal("v3", clone.DisplayName);
            media.DisplayName = "Bond 80";
            // Merge takes the changed display name from the source.
            mediaCopy.Merge(media);
            Assert.Equal("Bond 80", mediaCopy.DisplayName);
        }

        [Fact]
        public void J63_Bidi_snapshot_merged_into_printer_state_compares_equal()
        {
            var current = State(ScpPrinterErrors.PaperEmpty, 50, "M1", 841);
            var snapshot = State(ScpPrinterErrors.DoorOpen, 150, "M1", 914);
            // The two states differ in their error flags before merging.
            Assert.False(current.State.ValueEquals(snapshot.State));

            // A Bidi merge takes state, cartridges, feeders, stacker, exit tray and print heads
            // from the snapshot. It leaves the media size list as it was.
            current.Merge(snapshot, LantavoUpdateMode.Bidi);

            Assert.True(current.State.ValueEquals(snapshot.State));
            Assert.True(current.ColorantCartridges[0].ValueEquals(snapshot.ColorantCartridges[0]));
            Assert.True(current.Feeders[0].ValueEquals(snapshot.Feeders[0]));
            Assert.False(current.MediaSizes.ValueEquals(snapshot.MediaSizes));
            Assert.True(current.Stacker.ValueEquals(snapshot.Stacker));
            Assert.True(current.ExitTray[0].ValueEquals(snapshot.ExitTray[0]));
            Assert.Equal(snapshot.PrintHeads.PrintHead.Select(x => x.Index), current.PrintHeads.PrintHead.Select(x => x.Index));
            // A snapshot level of 150 out of 200 gives 0.75. A stacker value of 150/10 = 15 out of
            // 50 gives 0.3.
            Assert.Equal(0.75, current.ColorantCartridges[0].Level.LevelFraction);
            Assert.Equal(0.3, current.Stacker.RemainingCapacity.RemainingPaperFraction);

            var fixedSnapshot = State(ScpPrinterErrors.WasteFull, 10, "M1", 610);
            // A Fixed merge takes the media sizes but keeps the error state from the earlier Bidi
            // merge.
            current.Merge(fixedSnapshot, LantavoUpdateMode.Fixed);
            Assert.True(current.State.ValueEquals(snapshot.State));
            Assert.True(current.MediaSizes.ValueEquals(fixedSnapshot.MediaSizes));

            current.ResetContent(LantavoUpdateMode.Bidi);
            // Resetting Bidi content clears the cartridge level, so its fraction is no longer
            // valid.
            Assert.False(current.ColorantCartridges[0].Level.LevelFractionValid);
        }

        [Fact]
        public void J64_OpenApi_counters_merge_by_update_mode_and_media_guid_round_trips()
        {
            var current = new LantavoPrinterStatePrinterSpecificOpenApi();
            var snapshot = new LantavoPrinterStatePrinterSpecificOpenApi();
            snapshot.Counter.SupportedCounters = LantavoOpenApiCapableCounter.CounterA;
            snapshot.Counter.TotalCounter = 1234;
            snapshot.Counter.CounterA.Value = 56;
            snapshot.Counter.CounterA.Unit = 9;
            snapshot.Counter.PreventiveMaintenance.Add(new LantavoOpenApiPreventiveMaintenanceCounter { Value = 3, Maximum = 10 });

            // Counters carry over only with a Bidi merge; after Fixed they still differ.
            current.Merge(snapshot, LantavoUpdateMode.Fixed);
            Assert.False(current.Counter.ValueEquals(snapshot.Counter));
            current.Merge(snapshot, LantavoUpdateMode.Bidi);
            Assert.True(current.Counter.ValueEquals(snapshot.Counter));
            Assert.Equal('A', LantavoOpenApiCounters.CounterName(LantavoOpenApiCapableCounter.CounterA));
            // Unit code 9 reports the imperial system, and code 5 maps to the unknown-unit
            // localization key.
            Assert.Equal(LantavoUnitSystem.Imperial, current.Counter.CounterByName(LantavoOpenApiCapableCounter.CounterA).UnitInfo.UnitSystem);
            Assert.Equal("_EditorString_OpenApiUnitUnknown", LantavoOpenApiUnitInfo.GetUnitInfo(5).LocalizationKey);

            // Resetting the snapshot leaves current untouched, so the merge copied values rather
            // than sharing objects.
            snapshot.ResetContent(LantavoUpdateMode.Bidi);
            Assert.Equal(3, current.Counter.PreventiveMaintenance[0].Value);
            Assert.Equal(56, current.Counter.CounterA.Value);

            // A 12-character media type and an id pack into a Guid and come back unchanged. A
            // one-character type is refused with ArgumentException.
            Guid guid = LantavoPrinterStatePrinterSpecificOpenApi.MediaTypeAndIdToMediaGuid("123456789012", "42");
            LantavoPrinterStatePrinterSpecificOpenApi.MediaGuidToMediaTypeAndId(guid, out string type, out string id);
            Assert.Equal("123456789012", type);
            Assert.Equal("42", id);
            Assert.Throws<ArgumentException>(() => LantavoPrinterStatePrinterSpecificOpenApi.MediaTypeAndIdToMediaGuid("x", "1"));
        }

        [Fact]
        public void J64_OpenApi_settings_snapshots_merged_twice_compare_equal()
        {
            var current = new LantavoPrinterStateInfo();
            // Called on the target and on every snapshot, so the nested path down to Setting can
            // be reached.
            current.EnsureCollectionPropertiesCreatedRecursively();
            foreach (short k in new short[] { 2, 5 })
            {
                var snapshot = new LantavoPrinterStateInfo();
                snapshot.EnsureCollectionPropertiesCreatedRecursively();
                var setting = snapshot.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Setting;
                setting.PrintDensityRip.ActiveDensity = LantavoOpenApiPrintDensity.Dark;
                setting.PrintDensityRip.Density.Add(new LantavoOpenApiPrintDensityAssignment { Mode = LantavoOpenApiPrintDensity.Dark, ValueK = k });
                setting.PrintDensityRip.Density.Add(new LantavoOpenApiPrintDensityAssignment { Mode = LantavoOpenApiPrintDensity.Low, ValueK = 1 });
                setting.HeadJointAdjustment.Add(new LantavoOpenApiHeadJointSetting { Left = k, Right = -k });
                setting.TrimSheetLength = k * 100;

                // The second pass with k = 5 must replace everything from the k = 2 pass, density
                // and head-joint lists included, for ValueEquals to hold.
                current.Merge(snapshot);

                Assert.True(current.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Setting.ValueEquals(setting));
                Assert.Equal(k * 100, current.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Setting.TrimSheetLength);
            }
        }

        [Fact]
        public void J65_Print_mode_versions_clone_merge_and_share_calibration()
        {
            var mode = new LantavoPrintMode { Id = 1, DisplayName = "Draft" };
            var v1 = new LantavoPrintModeVersion { Id = 1, IsCalibrated = true };
            v1.Dithering.Pattern = LantavoDitheringPattern.Rainbow;
            v1.Dithering.Lpi = 100;
            // v2 is a clone of v1 with a new id and without calibration.
            var v2 = v1.Clone();
            v2.Id = 2;
            v2.IsCalibrated = false;
            mode.PrintModeVersions.Add(v1);
            mode.PrintModeVersions.Add(v2);
            mode.SystemTags.Add(4);

            // After consolidation v2 is active and v1, the calibrated one, is the default.
            mode.ConsolidateIsActiveIsCalibrated();
            Assert.Same(v2, mode.ActivePrintModeVersion());
            Assert.Same(v1, mode.DefaultPrintModeVersion());

            var entry = new LantavoPrintModeMetaInformationEntry { DitherPattern = LantavoDitheringPattern.Rainbow };
            // Lpi is marked calibration-relevant for Rainbow dithering, so a job that differs in
            // Lpi finds no calibrated version.
            entry.Lpi.CalibrationRelevant = true;
            var meta = new ScpPrintModeMetaInformation();
            meta.DitherPatternMetaInformation.Add(entry);
            string notice = null;
            meta.PropertyChanged += (s, e) => notice = e.PropertyName;
            meta.ScpHeader = new LantavoHeader();
            Assert.Equal(nameof(meta.ScpHeader), notice);
            var job = v1.Clone();
            // A clone of v1 matches v1 itself. Setting Lpi to 150 leaves no match.
            Assert.Same(v1, mode.CalibratedPrintModeVersion(job, meta));
            job.Dithering.Lpi = 150;
            Assert.Null(mode.CalibratedPrintModeVersion(job, meta));
            Assert.True(v1.HasSameSetting(v1.Clone(), true));

            // The copy constructor duplicates versions and tags, and a later Merge takes the new
            // display name.
            var copy = new LantavoPrintMode(mode);
            Assert.Equal(2, copy.PrintModeVersions.Count);
            Assert.NotSame(v1, copy.PrintModeVersions[0]);
            Assert.Equal(new[] { 4 }, copy.GetAllTags());
            mode.DisplayName = "Fine";
            copy.Merge(mode);
            Assert.Equal("Fine", copy.DisplayName);
        }

        [Fact]
        public void J66_Printer_info_answers_sizes_margins_and_slots()
        {
            var printer = new ScpInstalledPrinter { Id = 8, DisplayName = "Plotter" };
            printer.PrinterStateInfo = State(ScpPrinterErrors.PaperEmpty, 50, "M1", 841);
            printer.Margins.Add(new ScpMargin { Type = ScpMarginType.Default, Left = 5, Right = 5, Top = 3, Bottom = 3 });

            // Both a known and an unknown media id yield the single 841-wide size from the state.
            var sizes = printer.GetSizes("M1", ScpFeederType.Any, -1).ToList();
            Assert.Equal(841, Assert.Single(sizes).Width);
            Assert.Equal(841, printer.GetSizes("other", ScpFeederType.Any, -1).Single().Width);
            // Only a Default margin exists, and the Fullbleed query returns its top of 3.
            Assert.Equal(3, printer.PrinterMillimeterBorder(ScpMarginType.Fullbleed).Top);
            // Default is reported together with the installed rear tray. Marking Rear inactive
            // leaves only Default.
            Assert.Equal(ScpExitTrayLocation.Default | ScpExitTrayLocation.Rear, printer.GetAvailableExitTrayLocations());
            printer.ExitTrayConfiguration.InactiveExitTrays = ScpExitTrayLocation.Rear;
            Assert.Equal(ScpExitTrayLocation.Default, printer.GetAvailableExitTrayLocations());

            printer.MediaTypeSlots = ScpMediaTypeSlots.EmptyValidInstance();
            Assert.True(printer.MediaTypeSlots.IsValid());
            // An empty valid instance offers NumberOfSlots available slots.
            Assert.Equal(ScpMediaTypeSlots.NumberOfSlots, printer.AvailableMediaTypeSlots.Count());
            var notices = new List<string>();
            printer.MediaTypeSlots.PropertyChanged += (s, e) => notices.Add(e.PropertyName);
            printer.MediaTypeSlots.ScpHeader = new LantavoHeader();
            // Setting ScpHeader raises exactly one notice, for that property.
            Assert.Equal(new[] { nameof(ScpMediaTypeSlots.ScpHeader) }, notices);
            ILantavoTarget target = printer;
            // IdComparer matches targets by Id, whatever the display name.
            Assert.True(LantavoTarget.IdComparer.Equals(target, new ScpInstalledPrinter { Id = 8 }));
        }

        [Fact]
        public void J67_Active_connection_is_found_and_updated_from_another_config()
        {
            var connections = new ScpConnections();
            connections.Folder.Add(new ScpConnectionFolder { FolderName = "Hot" });
            connections.OpenApi.Add(new ScpConnectionOpenApi { Hostname = "printer.local" });
            // No connection is marked Active, so there is no active connection.
            Assert.Null(connections.ActiveConnection);

            var other = new ScpConnections();
            other.OpenApi.Add(new ScpConnectionOpenApi { Hostname = "plotter.local", Active = true });
            // UpdateFrom takes over the active OpenApi connection, which has a host name and so is
            // complete.
            connections.UpdateFrom(other);

            var active = Assert.IsType<ScpConnectionOpenApi>(connections.ActiveConnection);
            Assert.True(active.IsComplete);
            Assert.True(active.ValueEquals(other.OpenApi[0]));
            Assert.False(active.ValueEquals(connections.Folder[0]));

            connections.Folder.Add(new ScpConnectionFolder { FolderName = "Cold" });
            other.Folder.Add(new ScpConnectionFolder { FolderName = "A" });
            other.Folder.Add(new ScpConnectionFolder { FolderName = "B" });
            // A second update replaces the folder list with the other config's folders, dropping
            // Hot and Cold.
            connections.UpdateFrom(other);
            Assert.Equal(new[] { "A", "B" }, connections.Folder.Select(f => f.FolderName));
        }

        [Fact]
        public void J68_Scanner_state_follows_each_status_report_and_resolution_is_clamped()
        {
            var info = new LantavoScannerStateInfo(new LantavoScannerStatus { HardwareStatus = LantavoScannerHardwareState.ScannerHardwareError });
            // A hardware-error report shows up in Errors. A ready report clears the errors and
            // sets the ready activity.
            Assert.Equal(LantavoScannerErrors.ScannerHardwareError, info.Errors);

            info.UpdateScannerStateInfo(new LantavoScannerStatus { HardwareStatus = LantavoScannerHardwareState.ScannerReady });
            Assert.Equal((LantavoScannerErrors)0, info.Errors);
            Assert.Equal(LantavoScannerActivities.ScannerReady, info.Activities);

            var resolution = new LantavoScannerResolution();
            resolution.MinimalResolution = new LantavoScannerResolutionTuple(100);
            resolution.MaximalResolution = new LantavoScannerResolutionTuple(600);
            // Requests are clamped to the 100 to 600 range: 1200 gives 600, 50 gives 100, and 300
            // passes unchanged.
            Assert.Equal(600, resolution.CalculateUsedResolution(1200).X);
            Assert.Equal(100, resolution.CalculateUsedResolution(50).Y);
            Assert.Equal(300, resolution.CalculateUsedResolution(300).X);

            var loaded = new LantavoScannerStateInfo(new LantavoScannerStatus { DocumentStatus = LantavoScannerDocumentState.DocumentLoaded });
            var notLoaded = new LantavoScannerStateInfo(new LantavoScannerStatus { DocumentStatus = LantavoScannerDocumentState.DocumentNotLoaded });
            Assert.False(loaded.ValueEquals(notLoaded));
        }

        [Fact]
        public void J69_Small_status_records_merge_with_one_notice_per_changed_value()
        {
            var status = new LantavoJobQueueStatus { NumberOfJobs = 2 };
            var changed = new List<string>();
            status.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            status.Merge(new LantavoJobQueueStatus { NumberOfJobs = 2, TotalFileSize = 4096, QueueOverQuota = true });
            // NumberOfJobs stays at 2, so only the two changed values raise notices. Sorting makes
            // the check independent of the order they are raised in.
            Assert.Equal(new[] { LantavoJobQueueStatus.QueueOverQuotaPropertyName, LantavoJobQueueStatus.TotalFileSizePropertyName }, changed.OrderBy(x => x));

            var network = new LantavoNetworkSetting();
            int merged = 0;
            network.MergeChangedProperties += (s, e) => merged++;
            Assert.True(network.Merge(new LantavoNetworkSetting { HostName = "host", IpAddress = "127.0.0.1" }));
            // Merging equal values again returns false and raises no further
            // MergeChangedProperties.
            Assert.False(network.Merge(new LantavoNetworkSetting { HostName = "host", IpAddress = "127.0.0.1" }));
            Assert.Equal(1, merged);

            var zoom = new ScpMediaZoom(3);
            // MediaId and ZoomX both come from the merged zoom.
            zoom.Merge(new ScpMediaZoom(4) { ZoomX = 1.05 });
            Assert.Equal(4, zoom.MediaId);
            Assert.Equal(1.05, zoom.ZoomX);

            var key = new LantavoKeyCodeData(7, new[] { Tuple.Create(true, "Scan") }, "AB-CD");
            // The key code is stored with the hyphen removed.
            Assert.Equal("ABCD", key.KeyCode);
            int objectChanged = 0;
            key.ObjectChanged += (s, e) => objectChanged++;
            key.Merge(null);
            // The first null merge resets Psn from 7 to 0 and notifies once. The second changes
            // nothing and stays silent.
            key.Merge(null);
            Assert.Equal(0, key.Psn);
            Assert.Equal(1, objectChanged);

            var folder = new LantavoFolderInfo();
            folder.Merge(FolderInfo(1, 2), LantavoUpdateMode.Bidi);
            // A Bidi merge replaces the program set: {1, 2} followed by {2, 3} leaves 2 and 3, and
            // ValueEquals ignores their order.
            folder.Merge(FolderInfo(2, 3), LantavoUpdateMode.Bidi);
            Assert.Equal(new[] { 2, 3 }, folder.Programs.Select(x => x.Index).OrderBy(x => x));
            Assert.True(folder.ValueEquals(FolderInfo(3, 2)));

            var placement = new LantavoPlacement();
            placement.Merge(new LantavoPlacement { MaximumWastage = 12.5 });
            Assert.Equal(12.5, placement.MaximumWastage);
        }

        [Fact]
        public void J70_Millimetre_sizes_borders_and_default_scale_factors()
        {
            var border = new ScpMillimeterBorderPlain(0.05);
            Assert.False(border.IsEmpty);
            // 0.05 on every side is not empty by itself, but counts as empty within a 0.1
            // tolerance.
            Assert.True(border.CheckIsEmpty(0.1));
            border.Left = -0.3;
            Assert.False(border.AreAllNullOrPositive);
            // Left at -0.3 fails the plain check but passes with -0.5 as the lower bound.
            Assert.True(border.CheckIfAllNullOrPositive(-0.5));

            var size = new ScpMillimeterSizePlain(210, 297);
            // 210 by 297 gives 62370, and a negative side gives area 0. A default-constructed size
            // fails IsGreaterEqualZero.
            Assert.Equal(210 * 297, size.Area);
            Assert.Equal(0, new ScpMillimeterSizePlain(210, -1).Area);
            Assert.False(new ScpMillimeterSizePlain().IsGreaterEqualZero);

            IScpScaleFactorsProvider provider = new ScpDefaultScaleFactorsProvider();
            var factors = provider.ScaleFactors.ToList();
            // Thirteen factors in ascending order, with 1.0 at index 5.
            Assert.Equal(13, factors.Count);
            Assert.Equal(1.0, factors[5]);
            Assert.Equal(factors.OrderBy(x => x), factors);
        }

        /// <summary>
        /// Roll feeders take roll paper, even past a maximum length of 400, and refuse cut paper.
        /// MultiSheet takes cut paper and Manual does not. A Sheet feeder refuses a non-favourite
        /// size, a size that excludes feeder 2, and a 420-long size above its maximum of 400.
        /// </summary>
        [Theory]
        [InlineData(ScpFeederType.Roll, LantavoMediaCutType.RollPaper, true, false, 0, true)]
        [InlineData(ScpFeederType.Roll, LantavoMediaCutType.CutPaper, true, false, 0, false)]
        [InlineData(ScpFeederType.MultiSheet, LantavoMediaCutType.CutPaper, true, false, 0, true)]
        [InlineData(ScpFeederType.Manual, LantavoMediaCutType.CutPaper, true, false, 0, false)]
        [InlineData(ScpFeederType.Sheet, LantavoMediaCutType.CutPaper, false, false, 0, false)]
        [InlineData(ScpFeederType.Sheet, LantavoMediaCutType.CutPaper, true, true, 0, false)]
        [InlineData(ScpFeederType.Sheet, LantavoMediaCutType.CutPaper, true, false, 400, false)]
        [InlineData(ScpFeederType.Roll, LantavoMediaCutType.RollPaper, true, false, 400, true)]
        public void Feeder_takes_a_media_size_only_by_type_favourite_exclusion_and_maximum(ScpFeederType type, LantavoMediaCutType cut, bool favorite, bool excluded, double maxY, bool expected)
        {
            var feeder = new LantavoFeeder { Index = 2, Type = type };
            if (maxY > 0)
            {
                feeder.MaximumSize = new LantavoSizeTupleBidi { X = 1000, Y = maxY, UpdateMode = LantavoUpdateMode.Fixed };
            }
            var size = new LantavoMediaSize { X = 297, Y = 420, CutType = cut, IsFavorite = favorite };
            if (excluded)
            {
                // The feeder was built with Index 2, the id that ExcludedFeeders refers to here.
                size.ExcludedFeeders.Add(2);
            }

            Assert.Equal(expected, feeder.MediaSizePossible(size));
        }

        /// <summary>
        /// Milliliters at 50 of 200 give 0.25, and Percentage at 40 gives 0.4 whatever the
        /// capacity. Zero capacity, Milligrams at 300 of 200, and Liter give -1, which
        /// LevelFractionValid reports as invalid.
        /// </summary>
        [Theory]
        [InlineData(ScpCartridgeUnit.Milliliters, 50, 200, 0.25)]
        [InlineData(ScpCartridgeUnit.Milligrams, 300, 200, -1)]
        [InlineData(ScpCartridgeUnit.Percentage, 40, 0, 0.4)]
        [InlineData(ScpCartridgeUnit.Milliliters, 50, 0, -1)]
        [InlineData(ScpCartridgeUnit.Liter, 1, 2, -1)]
        public void Cartridge_level_fraction_by_unit_and_notice_on_change(ScpCartridgeUnit unit, double level, double capacity, double expected)
        {
            var cartridge = new ScpCartridgeLevel { Unit = unit, Level = level, Capacity = capacity };
            Assert.Equal(expected, cartridge.LevelFraction);
            Assert.Equal(expected >= 0, cartridge.LevelFractionValid);

            var changed = new List<string>();
            cartridge.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            cartridge.Level = level + 1;
            // A Level change also raises a LevelFraction notice, since the fraction is derived
            // from it.
            Assert.Contains(ScpCartridgeLevel.LevelFractionPropertyName, changed);
        }

        /// <summary>
        /// Each case is an old and a new hardware report, and the resulting errors and activities
        /// depend only on the new one.
        /// </summary>
        [Theory]
        [InlineData(LantavoScannerHardwareState.ScannerInitializing, LantavoScannerHardwareState.ScannerHardwareError, LantavoScannerErrors.ScannerHardwareError, (LantavoScannerActivities)0)]
        [InlineData(LantavoScannerHardwareState.ScannerDocumentJam, LantavoScannerHardwareState.ScannerHardwareBusy, (LantavoScannerErrors)0, LantavoScannerActivities.ScannerHardwareBusy)]
        [InlineData(LantavoScannerHardwareState.ScannerReady, LantavoScannerHardwareState.Unknown, (LantavoScannerErrors)0, (LantavoScannerActivities)0)]
        public void Scanner_state_takes_every_changed_hardware_report(LantavoScannerHardwareState from, LantavoScannerHardwareState to, LantavoScannerErrors errors, LantavoScannerActivities activities)
        {
            var info = new LantavoScannerStateInfo(new LantavoScannerStatus { HardwareStatus = from });
            int notices = 0;
            info.PropertyChanged += (s, e) => notices++;

            info.UpdateScannerStateInfo(new LantavoScannerStatus { HardwareStatus = to });

            Assert.Equal(errors, info.Errors);
            Assert.Equal(activities, info.Activities);
            Assert.True(notices > 0);
            // The updated state equals one built fresh from the new report, so nothing of the old
            // report remains.
            Assert.True(info.ValueEquals(new LantavoScannerStateInfo(new LantavoScannerStatus { HardwareStatus = to })));
        }

        [Fact]
        public void Media_type_slots_are_invalid_with_a_missing_slot_and_connections_without_host_are_incomplete()
        {
            var slots = ScpMediaTypeSlots.EmptyValidInstance();
            // Removing the entry at position 7 leaves a slot missing. Adding a second entry for
            // slot 7 keeps all slots present and stays valid.
            slots.Entry.RemoveAt(7);
            Assert.False(slots.IsValid());
            var repeated = ScpMediaTypeSlots.EmptyValidInstance();
            repeated.Entry.Add(new ScpMediaTypeSlot { Slot = 7 });
            Assert.True(repeated.IsValid());

            Assert.False(new ScpConnectionOpenApi().IsComplete);
            // SortComparer does not accept null and throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => LantavoListEntry.SortComparer.Compare(Placeholder(1, "a", 1), null));
        }
    }
}
