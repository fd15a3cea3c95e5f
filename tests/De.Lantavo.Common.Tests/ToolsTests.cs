using System;
using De.Lantavo.Common;
using Xunit;

namespace De.Lantavo.Common.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void J33_Rot13_round_trips_and_shifts_letters()
        {
            string encrypted = LantavoNewToolsPortable.SimpleEncrypt("Secret9");

            Assert.Equal("Frperg9", encrypted);
            Assert.Equal("Secret9", LantavoNewToolsPortable.SimpleDecrypt(encrypted));
        }
    }
}
