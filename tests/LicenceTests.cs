/*
 * Tests the licence file check and the trial's registry import count without a domain. The licence
 * test works in a fresh working directory so that License.dat is looked for there. Afterwards it
 * restores the directory and the static Labels. The trial test clears the registry count before
 * and after.
 */
using System;
using System.IO;
using ActiveDirectoryExport;
using Xunit;

namespace ActiveDirectoryExport.Tests
{
    /// <summary>The licence check and the trial's import count, without the directory.</summary>
    public class LicenceTests
    {
        [Fact]
        public void CheckLicenseRefusesAMissingFileAndAnUnknownSerialType()
        {
            string previous = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), "ade-licence-" + Ad.Suffix());
            Directory.CreateDirectory(dir);
            try
            {
                Directory.SetCurrentDirectory(dir);
                // With no License.dat in the working directory the check fails.
                Assert.False(Program.checkLicense());

                File.WriteAllLines("License.dat", new[] { "CompanyName=Test Co", "20991231", "SerialNo=Z-0000-0000", "UserName=Tester" });
                Assert.False(Program.checkLicense());
                Assert.Equal("Z-0000-0000", Labels.USER_SERIAL_NUMBER); // the file was read; the letter refused it
                Assert.True(VersionManager.isTrialMode);
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(dir, true);
                // Labels are static, so a serial read here would otherwise reach other tests.
                Labels.USER_SERIAL_NUMBER = Labels.USER_COMPANY_NAME = Labels.USER_NAME = "";
            }
        }

        /// <summary>Three imports end the trial; the extension resets the count once only.</summary>
        [Fact]
        public void TrialImportCountEndsTheTrialAndIsExtendedOnce()
        {
            Ui.ResetTrial();
            try
            {
                // Trace: nothing recorded gives 3, createRegistryEntry makes it 2, and each
                // increment takes one more, to 1 and then ended. The extension is offered only
                // once ended; after resetImportCount restores 3 and three more increments end it
                // again, no second extension is offered.
                Assert.Equal("3 Trials Left to Import", Util.getTrialCountLeft());
                VersionManager.createRegistryEntry();
                Assert.Equal("2 Trials Left to Import", Util.getTrialCountLeft());
                Assert.True(VersionManager.incrementImportCount());
                Assert.Equal("1 Trial Left to Import", Util.getTrialCountLeft());
                Assert.False(Util.isEligibleForExtendedTrial());
                Assert.True(VersionManager.incrementImportCount());
                Assert.Equal("Trial Ended", Util.getTrialCountLeft());
                Assert.True(Util.isEligibleForExtendedTrial());

                VersionManager.resetImportCount();
                Assert.Equal("3 Trials Left to Import", Util.getTrialCountLeft());
                Assert.False(Util.isEligibleForExtendedTrial());
                for (int i = 0; i < 3; i++)
                    VersionManager.incrementImportCount();
                Assert.Equal("Trial Ended", Util.getTrialCountLeft());
                Assert.False(Util.isEligibleForExtendedTrial());
            }
            finally
            {
                Ui.ResetTrial();
            }
        }
    }
}
