/*
 * Round-trips Settings through Bubbles.xml in the per-test folder. Load writes raw XML first, so
 * each case controls exactly what LoadSetting reads, including broken or outdated files. The cases
 * cover value ranges, the older single Sound flag, and the checks SaveSetting makes before
 * overwriting the file.
 */
using System;
using System.IO;
using Bubbles.Properties;
using Xunit;

namespace Bubbles.Tests
{
    public class SettingsTests : WorkFolder
    {
        /// <summary>
        /// Writing the file before constructing Settings means LoadSetting sees only this text.
        /// </summary>
        private Settings Load(string xml)
        {
            File.WriteAllText(SettingFile, xml);
            var setting = new Settings();
            setting.LoadSetting();
            return setting;
        }

        [Fact]
        public void SavedValuesComeBackInANewSettings()
        {
            // Every property gets a distinct value, including a negative position, so any field
            // that save or load drops shows up as a mismatch.
            var saved = new Settings {
                SettingDlg = "10,20,300,400", WinPosX = -5, WinPosY = 7, StartQuantity = 30, MinRadius = 11,
                MaxRadius = 120, Redrawinterval = 60, WinWidth = 800, WinHeight = 500, ColorChange = false,
                FrameBox = true, Sound1File = "a.wav", Sound2File = "b.wav", Sound3File = "c.wav", Sound4File = "d.mp3",
                Sound1 = true, Sound2 = false, Sound3 = true, Sound4 = true,
            };
            saved.SaveSetting();

            var loaded = new Settings();
            loaded.LoadSetting();
            // Tuples compare element by element, so one assertion covers each group and reports
            // the whole group on failure.
            Assert.Equal(
                (saved.SettingDlg, saved.WinPosX, saved.WinPosY, saved.StartQuantity, saved.MinRadius, saved.MaxRadius,
                 saved.Redrawinterval, saved.WinWidth, saved.WinHeight, saved.ColorChange, saved.FrameBox),
                (loaded.SettingDlg, loaded.WinPosX, loaded.WinPosY, loaded.StartQuantity, loaded.MinRadius, loaded.MaxRadius,
                 loaded.Redrawinterval, loaded.WinWidth, loaded.WinHeight, loaded.ColorChange, loaded.FrameBox));
            Assert.Equal(
                (saved.Sound1File, saved.Sound2File, saved.Sound3File, saved.Sound4File, saved.Sound1, saved.Sound2, saved.Sound3, saved.Sound4),
                (loaded.Sound1File, loaded.Sound2File, loaded.Sound3File, loaded.Sound4File, loaded.Sound1, loaded.Sound2, loaded.Sound3, loaded.Sound4));
        }

        [Fact]
        public void OutOfRangeKeepsTheValueAndTheEdgeIsTaken()
        {
            // 250 for Redrawinterval is replaced by 40, and 0 for StartQuantity by 15. An in-range
            // 20 below is kept as is.
            var setting = Load("<Settings><Redrawinterval>250</Redrawinterval><StartQuantity>0</StartQuantity></Settings>");
            Assert.Equal(40, setting.Redrawinterval);
            Assert.Equal(15, setting.StartQuantity);

            setting = Load("<Settings><Redrawinterval>20</Redrawinterval></Settings>");
            Assert.Equal(20, setting.Redrawinterval);
        }

        [Fact]
        public void OldSoundTurnsTheThreeSoundsOnOnlyBeforeVersion17()
        {
            // Without a Version element the legacy Sound flag switches on the first three sounds.
            // Sound4 is not checked.
            var old = Load("<Settings><Sound>True</Sound></Settings>");
            Assert.True(old.Sound1 && old.Sound2 && old.Sound3);

            // Once Version 17 is present, the old Sound element is ignored and all three stay off.
            var current = Load("<Settings><Version>17</Version><Sound>True</Sound></Settings>");
            Assert.False(current.Sound1 || current.Sound2 || current.Sound3);
        }

        [Fact]
        public void SaveLeavesAFileChangedSinceTheLoad()
        {
            // After loading 30, the file is rewritten to 50 and stamped a minute ahead, making it
            // newer than at load. SaveSetting is then expected to leave that text untouched.
            var setting = Load("<Settings><StartQuantity>30</StartQuantity></Settings>");
            const string other = "<Settings><StartQuantity>50</StartQuantity></Settings>";
            File.WriteAllText(SettingFile, other);
            File.SetLastWriteTime(SettingFile, DateTime.Now.AddMinutes(1));

            setting.StartQuantity = 70;
            setting.SaveSetting();
            Assert.Equal(other, File.ReadAllText(SettingFile));
        }

        [Fact]
        public void SaveRewritesAFileThatFailedToLoad()
        {
            // The truncated XML fails to load, yet SaveSetting still writes, so a fresh Settings
            // reads back 70.
            var setting = Load("<Settings><StartQuantity>30");
            setting.StartQuantity = 70;
            setting.SaveSetting();

            var loaded = new Settings();
            loaded.LoadSetting();
            Assert.Equal(70, loaded.StartQuantity);
        }
    }
}
