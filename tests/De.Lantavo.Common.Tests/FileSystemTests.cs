/*
 * Tests the file-system wrappers from LantavoFileSystemFactory against a real temporary folder. It
 * also covers path helpers, CRC-32 checksums and fingerprints, share listing, drive labels and the
 * Wake-on-LAN manager. Each test instance gets its own root under the temp path; the constructor
 * makes it and Dispose removes it if it still exists. WriteFile puts text files below that root.
 * Tests that depend on the platform branch on Win32NT and check the non-Windows outcome otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using De.Lantavo.Common;
using De.Lantavo.Common.FileSystem;
using De.Lantavo.Exceptions;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class FileSystemTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "lantavo-fs-" + Guid.NewGuid().ToString("N"));
        private readonly LantavoFileSystemFactory _factory = new LantavoFileSystemFactory();

        public FileSystemTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            if (Directory.Exists(_root))
            {
                Directory.Delete(_root, true);
            }
        }

        /// <summary>
        /// Creates any missing parent folders first and returns the full path, so tests can pass it
        /// straight to the factory.
        /// </summary>
        private string WriteFile(string relativePath, string text)
        {
            string path = Path.Combine(_root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void J12_Wrappers_create_write_read_copy_move_and_list()
        {
            ILantavoDirectoryInfo dir = _factory.CreateDirectoryInfo(Path.Combine(_root, "docs"));
            dir.Create();
            ILantavoFileInfo file = _factory.CreateFileInfo(Path.Combine(dir.FullName, "a.bin"));
            // CreateNew followed by SetLength(3) truncates the four written bytes to 1, 2, 3
            // before the copy is made.
            using (ILantavoFileStreamWrapper stream = file.Open(LantavoFileMode.CreateNew, LantavoFileAccess.Write, LantavoFileShare.None))
            {
                stream.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
                stream.SetLength(3);
            }
            ILantavoFileInfo copy = file.CopyTo(Path.Combine(dir.FullName, "b.bin"), false);
            // After the move only b.bin and c.bin remain in the folder, which the listing below
            // checks.
            file.MoveTo(Path.Combine(dir.FullName, "c.bin"));

            using (ILantavoFileStreamWrapper stream = copy.OpenRead())
            {
                stream.Position = 1;
                Assert.Equal(2, stream.ReadByte());
                Assert.Equal(3, stream.ReadByte());
                // Unlike Stream.ReadByte, the wrapper throws EndOfStreamException at the end
                // instead of returning -1.
                Assert.Throws<EndOfStreamException>(() => stream.ReadByte());
            }
            Assert.Equal(new[] { "b.bin", "c.bin" }, dir.GetFiles().Select(f => f.Name).OrderBy(n => n).ToArray());
            Assert.Equal(3, copy.Size);
            Assert.Equal(_root, dir.Parent.FullName);
        }

        [Fact]
        public void J12_Missing_or_blank_paths_raise_LantavoPathException()
        {
            ILantavoDirectoryInfo missing = _factory.CreateDirectoryInfo(Path.Combine(_root, "missing"));

            Assert.Throws<LantavoPathException>(() => missing.GetFiles());
            Assert.Throws<LantavoPathException>(() => missing.GetDirectories());
            Assert.Throws<LantavoPathException>(() => missing.Delete());
            // A blank path already fails when the file info is created, not only on use.
            Assert.Throws<LantavoPathException>(() => _factory.CreateFileInfo(" "));
            // Opening a file inside a missing folder is reported as LantavoPathException as well.
            Assert.Throws<LantavoPathException>(() => _factory.CreateFileInfo(Path.Combine(missing.FullName, "x.txt"))
                .Open(LantavoFileMode.Open, LantavoFileAccess.Read, LantavoFileShare.Read));
        }

        [Theory]
        [InlineData(LantavoFileShare.Read | LantavoFileShare.Delete)]
        [InlineData(LantavoFileShare.ReadWrite | LantavoFileShare.Delete)]
        public void J12_Open_accepts_combined_share_flags(LantavoFileShare share)
        {
            // The file holds "AB", so the first byte read is 'A' for each share combination.
            ILantavoFileInfo file = _factory.CreateFileInfo(WriteFile("shared.txt", "AB"));

            using (ILantavoFileStreamWrapper stream = file.Open(LantavoFileMode.Open, LantavoFileAccess.Read, share))
            {
                Assert.Equal((byte)'A', stream.ReadByte());
            }
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, false)]
        [InlineData(true, true)]
        [InlineData(false, true)]
        public void J13_DeleteContent_empties_the_tree_and_optionally_the_folder(bool secure, bool deleteFolder)
        {
            WriteFile(Path.Combine("t", "top.txt"), "top");
            WriteFile(Path.Combine("t", "a", "mid.txt"), "mid");
            WriteFile(Path.Combine("t", "a", "b", "deep.txt"), "deep");
            string tree = Path.Combine(_root, "t");

            // Files at all three levels are removed whether or not secure deletion is asked for.
            // The folder itself survives unless deleteFolder is true, and the call returns true.
            Assert.True(_factory.CreateDirectoryInfo(tree).DeleteContent(secure, deleteFolder));

            Assert.Equal(!deleteFolder, Directory.Exists(tree));
            Assert.Empty(Directory.GetFiles(_root, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void J13_DeleteContent_reports_false_when_the_listing_fails()
        {
            string file = WriteFile("plain.txt", "not a folder");

            // Pointing the directory wrapper at a file makes the listing fail. DeleteContent
            // reports false and leaves the file in place.
            Assert.False(_factory.CreateDirectoryInfo(file).DeleteContent(false));
            Assert.True(File.Exists(file));
        }

        /// <summary>
        /// Expected values are lowercase 8-digit CRC-32. An empty file gives 00000000, and
        /// "123456789" gives the standard check value cbf43926.
        /// </summary>
        [Theory]
        [InlineData("", "00000000")]
        [InlineData("123456789", "cbf43926")]
        [InlineData("The quick brown fox jumps over the lazy dog", "414fa339")]
        public void J14_Checksum_is_crc32_and_fingerprint_adds_size(string content, string crc)
        {
            string path = WriteFile("sum.txt", content);

            Assert.Equal(crc, _factory.CalculateFileChecksum(path));
            // The fingerprint is the checksum, an underscore and the size. The content is ASCII,
            // so its character count equals the byte count.
            Assert.Equal(crc + "_" + content.Length, _factory.CalculateFileFingerprint(path));
            Assert.False(_factory.IsOnRemovableDevice(path));
        }

        [Fact]
        public void J15_Basic_descriptions_error_message_and_path_split()
        {
            string path = WriteFile("basic.txt", "12345");
            // "12345" makes a 5-byte file, and "fp" is the fingerprint that must survive
            // serialization.
            var fileInfo = new LantavoFileInfo(path, "fp");

            LantavoFileInfoBasic basic = LantavoFileInfoBasic.CreateFrom(fileInfo);
            var serializer = new DataContractSerializer(typeof(LantavoFileInfoBasic));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, basic);
            // Rewinds the stream so the serialized copy can be read back.
            stream.Position = 0;
            var copy = (LantavoFileInfoBasic)serializer.ReadObject(stream);

            // The copy keeps path, size and a MailboxId of 5. GetErrorMessage returns null when
            // the expected MailboxId matches, and otherwise a message naming both values.
            Assert.Equal("MailboxId:5;Path:" + path + ";Size:5", copy.ToString());
            Assert.Equal("fp", copy.Fingerprint);
            Assert.Equal(new[] { "x", "y" }, LantavoFileInfoBasic.CreateFrom(new[] { "x", "y" }).Select(b => b.FullPath));
            Assert.Null(copy.GetErrorMessage(5));
            Assert.Equal("MailboxId has invalid value '5' instead of '3'.", copy.GetErrorMessage(3));
            // LantavoPath splits Windows-style paths on any host. A file in the root keeps the
            // trailing backslash, and GetFileName accepts both '/' and '\' separators.
            Assert.Equal(@"C:\dir", LantavoPath.GetDirectoryName(@"C:\dir\f.txt"));
            Assert.Equal(@"C:\", LantavoPath.GetDirectoryName(@"C:\f.txt"));
            Assert.Equal("c.txt", LantavoPath.GetFileName(@"a/b\c.txt"));
        }

        [Fact]
        public void J16_Share_listing_off_Windows_reports_SystemNotSupported()
        {
            // An empty server name is passed. On Windows only a non-null result is required.
            LantavoNetworkShareResult result = LantavoNetworkShare.GetNetworkShares("");

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Assert.NotNull(result);
                return;
            }
            Assert.Equal(LantavoNetworkShareError.SystemNotSupported, result.Error);
            Assert.Null(result.Shares);
        }

        [Fact]
        public void J17_Drive_label_needs_shell32()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Assert.False(string.IsNullOrEmpty(LantavoDriveLabel.GetDriveLabel(Path.GetPathRoot(Environment.SystemDirectory))));
                return;
            }
            // No platform check in the code: off Windows the shell32 import cannot be loaded.
            Assert.ThrowsAny<TypeLoadException>(() => LantavoDriveLabel.GetDriveLabel("/"));
        }

        [Fact]
        public void J18_Magic_packet_reaches_a_listener_on_this_machine()
        {
            ILantavoWakeOnLANManager manager = new LantavoWakeOnLANManager();
            byte[] mac = { 0x00, 0x11, 0x22, 0xAA, 0xBB, 0xCC };
            // localhost resolves to four bytes, which are checked after the listener block.
            byte[] localhost = manager.RequestIpAddressAsIntFromHost("localhost");

            // The listener is bound before sending, so the packet waits in its buffer. The
            // 10-second timeout keeps Receive from blocking forever.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 12287)))
            {
                listener.Client.ReceiveTimeout = 10000;
                // The MAC is given here as a hex string; the expected packet uses the byte form in
                // mac.
                Assert.True(manager.WakeupOverLan("001122AABBCC", localhost));
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet = listener.Receive(ref from);

                // A magic packet is six 0xFF bytes followed by the MAC repeated 16 times, 102
                // bytes in all.
                byte[] expected = Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(m => m)).ToArray();
                Assert.Equal(expected, packet);
            }
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, localhost);
            // Bytes 127, 0, 0, 1 read as a little-endian Int32 give 0x0100007F.
            Assert.Equal(0x0100007F, manager.GetIPAddressAsInt32("127.0.0.1"));
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // SendARP cannot be loaded off Windows; the lookup reports null.
                Assert.Null(manager.RequestMacAddressFromIpAddress("127.0.0.1"));
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData(new byte[] { 1, 2, 3, 4, 5 })]
        [InlineData(new byte[] { 1, 2, 3, 4, 5, 6, 7 })]
        public void J18_Mac_of_wrong_length_sends_nothing(byte[] mac)
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 12287)))
            {
                // Null, five-byte and seven-byte MACs are refused with false, and the listener has
                // received no data.
                Assert.False(new LantavoWakeOnLANManager().WakeupOverLan(mac, IPAddress.Loopback.GetAddressBytes()));
                Assert.Equal(0, listener.Available);
            }
        }
    }
}
