/*
 * Tests the update check and the update itself against a loopback server that answers for both the
 * GitHub release API and the download host. PublishRelease serves release v2.0.0, its manifest and
 * each file's content. The tests then call UpdateChecker and UpdateService directly, or open the
 * Update window through RunUpdateWindow and read its status, progress bar, change log and how many
 * message boxes MessageLoop closed. Each test works in its own subfolder of the test host's
 * folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SAWU_Update.Tests
{
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// The manifest's version 2.0.0 matches this tag, and the download prefix carries the same
        /// tag.
        /// </summary>
        private const string ReleasePath = "/repos/evronex/stopwindowsupdates/releases/latest";
        private const string Release = "{\"tag_name\":\"v2.0.0\",\"body\":\"- Faster checks\"}";
        private const string DownloadPath = "/evronex/stopwindowsupdates/releases/download/v2.0.0/";

        // Application.StartupPath is the test host's folder, so each test updates into a fresh
        // subfolder of it and deletes that afterwards.
        private readonly string folderName = "sawu-test-" + Guid.NewGuid().ToString("N");
        private string Folder => Path.Combine(Application.StartupPath, folderName);

        public UpdaterTests()
        {
            // Mono reads application settings from the entry program's config, here the test
            // host's, so the two GitHub settings are pointed at the loopback server in memory.
            Properties.Settings.Default["GitHubApiBaseUrl"] = LoopbackServer.BaseUrl;
            Properties.Settings.Default["GitHubDownloadBaseUrl"] = LoopbackServer.BaseUrl;
        }

        public void Dispose()
        {
            // The folder exists only if a test created it; the recursive delete also removes the
            // data subfolder.
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// Serves release v2.0.0 and its update_manifest.json listing each file with its real
        /// SHA-256, or with the hash given.
        /// </summary>
        private static void PublishRelease(LoopbackServer server, params (string name, string content, string hash)[] files)
        {
            server.Routes[ReleasePath] = Release;
            var entries = new List<string>();
            foreach (var file in files)
            {
                // Files are served by index (files/0, files/1), so the URL never depends on the
                // name, which may contain "..".
                string path = DownloadPath + "files/" + entries.Count;
                server.Routes[path] = file.content;
                // Without a given hash, the SHA-256 of the UTF-8 content is used, written as
                // upper-case hex with BitConverter's dashes removed.
                string hash = file.hash ?? BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(file.content))).Replace("-", "");
                entries.Add($"{{\"name\":\"{file.name}\",\"version\":\"2.0.0\",\"downloadUrl\":\"{LoopbackServer.BaseUrl}{path}\",\"hash\":\"{hash}\"}}");
            }
            server.Routes[DownloadPath + "update_manifest.json"] = $"{{\"latestVersion\":\"2.0.0\",\"files\":[{string.Join(",", entries)}]}}";
        }

        /// <summary>
        /// Opens the Update window as Program.Main does and waits for its last word.
        /// </summary>
        private static (string status, int bar, string changeLog, int boxes) RunUpdateWindow()
        {
            string status = null;
            string changeLog = null;
            // -1 until read, so a bar that was never read cannot pass as 0.
            int bar = -1;
            // boxes is the number of message boxes the timer closed while the window ran.
            int boxes = MessageLoop.Run(async () =>
            {
                using (Update window = new Update())
                {
                    window.Show();
                    Control label = window.Controls["labelStatus"];
                    // Polls every 50 ms until the status starts with "Update ", as both "Update
                    // completed." and "Update failed." do. MessageLoop.Run's 30-second limit ends
                    // a wait that never finishes.
                    while (!label.Text.StartsWith("Update "))
                    {
                        await Task.Delay(50);
                    }
                    // The values are copied out before the using block disposes the window.
                    status = label.Text;
                    bar = ((ProgressBar)window.Controls["progressBarUpdate"]).Value;
                    changeLog = window.Controls["textBoxChangeLog"].Text;
                }
            });
            return (status, bar, changeLog, boxes);
        }

        [Theory]
        [InlineData(Release, "- Faster checks")]
        [InlineData("{\"tag_name\":\"v2.0.0\",\"body\":null}", "There is no changelog available for this release.")]
        [InlineData(null, "There was an error connecting to server: ")]
        public async Task ChangeLogIsTheReleaseBodyOrSaysWhyNot(string release, string expected)
        {
            // No server is started for the unreachable case.
            using (LoopbackServer server = release == null ? null : new LoopbackServer())
            {
                // server is null in the unreachable case, so nothing answers and the connection
                // fails.
                if (server != null)
                {
                    server.Routes[ReleasePath] = release;
                }
                // The error text is followed by further detail, so only its start is compared.
                Assert.StartsWith(expected, await UpdateChecker.GetLatestReleaseChangeLog());
            }
        }

        [Fact]
        public void UpdateFetchesTheLatestReleaseFilesWithProgressWithinBounds()
        {
            var figures = new List<double>();
            bool updated = false;
            using (LoopbackServer server = new LoopbackServer())
            {
                // Names are relative to the startup folder and begin with this test's folder. One
                // of them goes into a data subfolder that the update has to create.
                PublishRelease(server, (folderName + "/notes.txt", "Release notes", null), (folderName + "/data/settings.txt", "Interval=30", null));
                int boxes = MessageLoop.Run(async () =>
                {
                    UpdateService service = new UpdateService(null);
                    await service.InitializeAsync();
                    // Each progress figure is recorded and must lie between 0 and 100.
                    updated = await service.PerformUpdateAsync((progress, fileName) => figures.Add(progress));
                });
                // A good update must open no message box.
                Assert.Equal(0, boxes);
            }
            Assert.True(updated);
            Assert.Equal("Release notes", File.ReadAllText(Path.Combine(Folder, "notes.txt")));
            Assert.Equal("Interval=30", File.ReadAllText(Path.Combine(Folder, "data", "settings.txt")));
            Assert.NotEmpty(figures);
            Assert.All(figures, figure => Assert.InRange(figure, 0, 100));
        }

        [Theory]
        [InlineData("hash", 1)]
        [InlineData("name", 1)]
        [InlineData("status", 2)]
        public void BadUpdateShowsTheFailureAndKeepsTheInstalledFile(string fault, int boxes)
        {
            // A name that climbs out of the startup folder; the last assertion checks that no such
            // file appears.
            string outsideName = "../sawu-outside-" + Guid.NewGuid().ToString("N") + ".txt";
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "notes.txt"), "Installed notes");
            using (LoopbackServer server = new LoopbackServer())
            {
                if (fault == "name")
                {
                    PublishRelease(server, (outsideName, "Release notes", null));
                }
                else
                {
                    // Sixty-four zeros form a well-formed SHA-256 hex string that cannot match the
                    // content.
                    PublishRelease(server, (folderName + "/notes.txt", "Release notes", fault == "hash" ? new string('0', 64) : null));
                }
                if (fault == "status")
                {
                    // The file's download answers 404, shown as a network error before the
                    // failure.
                    server.Routes.Remove(DownloadPath + "files/0");
                }
                var result = RunUpdateWindow();
                Assert.Equal("Update failed.", result.status);
                // A bad hash or name shows one box. A 404 shows two: the network error, then the
                // failure.
                Assert.Equal(boxes, result.boxes);
            }
            // The installed file must keep its old content after any failed update.
            Assert.Equal("Installed notes", File.ReadAllText(Path.Combine(Folder, "notes.txt")));
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, outsideName)));
        }

        [Fact]
        public void UpdateWindowShowsTheChangeLogAndCompletes()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                PublishRelease(server, (folderName + "/notes.txt", "Release notes", null));
                var result = RunUpdateWindow();
                // Progress ends at 100, the change log is the release body, and no box opened.
                Assert.Equal(("Update completed.", 100, "- Faster checks", 0), result);
            }
            Assert.True(File.Exists(Path.Combine(Folder, "notes.txt")));
        }
    }
}
