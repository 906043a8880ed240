using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Bubbles
{
    /// <summary>
    /// The screen images behind the bubbles, in App.WorkPath: a desktop capture (window mode) and a
    /// saver image (saver, preview, wallpaper) for each screen.
    /// </summary>
    public class ScreenImage
    {
        // 画面のデバイス名から作るファイル名
        private static string FileName(string device, bool saver)
        {
            // Screen device names contain backslashes and other characters not allowed in a file
            // name, so each becomes '_'.
            foreach (char c in Path.GetInvalidFileNameChars()) {
                device = device.Replace(c, '_');
            }
            // A capture and a saver image for the same screen differ only in the prefix.
            return Path.Combine(App.WorkPath, (saver ? "Saver_" : "Capture_") + device + ".png");
        }

        // すべての画面をキャプチャ（saver ならセーバー画像に）。すべて書けたら true
        public bool CaptureAll(bool saver = false)
        {
            // Any failure returns false. Screens written before the failure keep their new files.
            try {
                foreach (Screen scr in Screen.AllScreens) {
                    using (var bmp = new Bitmap(scr.Bounds.Width, scr.Bounds.Height)) {
                        using (Graphics g = Graphics.FromImage(bmp)) {
                            g.CopyFromScreen(scr.Bounds.Location, Point.Empty, scr.Bounds.Size);
                        }
                        bmp.Save(FileName(scr.DeviceName, saver), ImageFormat.Png);
                    }
                }
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        // 画面の画像を探す。saver ならセーバー画像を優先し、なければキャプチャ
        public bool FileSearch(Screen scr, out string file, bool saver)
        {
            // The saver name is checked only when saver is true. If neither file exists, file
            // still holds the capture path and false is returned.
            file = FileName(scr.DeviceName, true);
            if (saver && File.Exists(file)) { return true; }
            file = FileName(scr.DeviceName, false);
            return File.Exists(file);
        }

        // キャプチャからセーバー画像を作る（device が空ならすべての画面）
        public bool ConvertImage(bool replace, string device)
        {
            bool written = false;
            foreach (Screen scr in Screen.AllScreens) {
                // A null or empty device means all screens. A name that matches no screen writes
                // nothing and returns false.
                if (!string.IsNullOrEmpty(device) && device != scr.DeviceName) { continue; }
                string capture = FileName(scr.DeviceName, false);
                string image = FileName(scr.DeviceName, true);
                // With replace false, an existing saver image is kept. A screen with no capture is
                // skipped.
                if (File.Exists(capture) && (replace || !File.Exists(image))) {
                    File.Copy(capture, image, true);
                    written = true;
                }
            }
            return written;
        }

        // セーバー画像を削除して、キャプチャに戻す
        public bool Override()
        {
            bool deleted = false;
            foreach (Screen scr in Screen.AllScreens) {
                string image = FileName(scr.DeviceName, true);
                if (File.Exists(image)) {
                    // Captures are left alone, so FileSearch falls back to them.
                    File.Delete(image);
                    deleted = true;
                }
            }
            return deleted;
        }
    } // ScreenImage
} // namespace
