/*
 * Points the shared App.WorkPath at a new GUID-named folder under the temp path for each test and
 * restores it afterwards. Tests run one at a time because they all change that one path.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bubbles.Tests
{
    /// App.WorkPath in a fresh temporary folder for each test
    public abstract class WorkFolder : IDisposable
    {
        /// <summary>
        /// Initialised before the constructor body runs, so it holds the path in effect before the
        /// switch.
        /// </summary>
        private readonly string _saved = App.WorkPath;

        protected WorkFolder()
        {
            App.WorkPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bubbles-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        protected string SettingFile => Path.Combine(App.WorkPath, "Bubbles.xml");

        public void Dispose()
        {
            // xUnit calls Dispose after each test, which removes everything the test wrote before
            // the old path returns.
            Directory.Delete(App.WorkPath, true);
            App.WorkPath = _saved;
        }
    }
}
