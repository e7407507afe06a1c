using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Firmware upgrade: the package is unpacked and its hex images are written to the stand-in drive.
    /// </summary>
    public class UpgradeTests : DriveTest
    {
        /// <summary>
        /// An image as the upgrade reads it: hex digits only, two a byte, 16 bytes to a 32-digit step.
        /// </summary>
        private static string Image(int bytes)
        {
            return string.Concat(Enumerable.Range(0, bytes).Select(i => ((byte)(i * 7)).ToString("X2")));
        }

        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void PackageImagesAreUnpackedAndWrittenOneAfterTheOther()
        {
            string folder = TempFolder();
            string package = Path.Combine(folder, "WSDV_EC_[1.67.1].bravevia");
            using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("WISE-DSP-1.67.1.hex").Open()))
                {
                    writer.Write(Image(320));
                }
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("WISE-FPGA-2.27.0.hex").Open()))
                {
                    writer.Write(Image(64));
                }
            }
            Connect();

            UpgradeOnlineManager.PackageService.UnPack(package, folder);
            UpgradeOnlineManager upgrade = Kernel.Instance.UpgradeHardware;
            // The erase frame, then blocks from byte 16 on: 16-207 and 208-319.
            Assert.Equal(UpgradeOnlineManager.HardwareUpdateStatus.Success,
                upgrade.WriteContentToHardware(Path.Combine(folder, "WISE-DSP-1.67.1.hex"), 0));
            Assert.Equal(UpgradeOnlineManager.HwUpdateGrade.Finish, upgrade.UpdateGrade);
            Assert.Equal(320, upgrade.TotalLenth);
            Assert.Equal(208, upgrade.FileIndex);
            Assert.False(USBCommunicate.IsOpen);
            // The FPGA image follows the DSP image on the link the DSP pass closed.
            Assert.Equal(UpgradeOnlineManager.HardwareUpdateStatus.Success,
                upgrade.WriteContentToHardware(Path.Combine(folder, "WISE-FPGA-2.27.0.hex"), 1));
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData("0102030405060708090A0B0C0D0E0F1011")]
        [InlineData("0102030405060708090A0B0C0D0E0FZZ")]
        public void AFileThatIsNotAHexImageIsRefused(string content)
        {
            // 34 digits are not a whole number of 16-byte steps; 32 characters hold two that are not hex.
            string file = Path.Combine(TempFolder(), "WISE-DSP-bad.hex");
            File.WriteAllText(file, content);
            Connect();

            Assert.Equal(UpgradeOnlineManager.HardwareUpdateStatus.InvalidFile,
                Kernel.Instance.UpgradeHardware.WriteContentToHardware(file, 0));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
