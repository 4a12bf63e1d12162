/*
 * Each test sets a BIOS_* environment variable for the stub, then calls one DeviceInfoHelper
 * method and checks the result or the exception it throws.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace PcDeviceInfo.Tests {
    // wmic is answered by stubs/wmic on PATH, which reads the firmware from BIOS_* variables.
    public class DeviceInfoHelperTests {
        [Fact]
        public async Task GetLocalPcSNReturnsTheSerialNumber() {
            Environment.SetEnvironmentVariable("BIOS_SerialNumber", "PF0ABC12");
            Assert.Equal("PF0ABC12", await DeviceInfoHelper.GetLocalPcSN());
        }

        [Fact]
        public async Task GetBiosVersionStripsAllWhitespace() {
            // The value has spaces both inside and before the closing parenthesis, so the assert
            // shows that neither survives.
            Environment.SetEnvironmentVariable("BIOS_Name", "73ETB8WW (2.34 )");
            Assert.Equal("73ETB8WW(2.34)", await DeviceInfoHelper.GetBiosVersion());
        }

        [Fact]
        public async Task GetLocalPcSNThrowsWhenWmicPrintsNoTable() {
            // Clearing the variable leaves the stub nothing to report, which makes the helper
            // throw ArgumentOutOfRangeException.
            Environment.SetEnvironmentVariable("BIOS_SerialNumber", null);
            await Assert.ThrowsAsync<ArgumentOutOfRangeException>(DeviceInfoHelper.GetLocalPcSN);
        }
    }
}
