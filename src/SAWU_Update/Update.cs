/*
 * Downloads the latest release's files into the application folder and shows the progress in a
 * small window. Program.Main opens the Update form. When the form is shown, it fills the changelog
 * through UpdateChecker, then creates an UpdateService. It calls InitializeAsync to look up the
 * latest release tag and build the manifest URL, then PerformUpdateAsync to fetch the manifest and
 * process each listed file. Each file is streamed to a temp file, checked against its SHA-256
 * hash, copied over its target, and checked again there. The remaining classes hold properties
 * only and have no logic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;

using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;


namespace SAWU_Update
{
    /// <summary>
    /// Holds the state for one update run. InitializeAsync must complete before PerformUpdateAsync,
    /// because PerformUpdateAsync reads the tag and manifest URL that InitializeAsync sets.
    /// </summary>
    public class UpdateService
    {
        /// <summary>
        /// Used for both the manifest and every file download. It has no auth header and keeps
        /// HttpClient's default timeout of 100 seconds.
        /// </summary>
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Stays null until InitializeAsync has run.
        /// </summary>
        private string _manifestUrl;
        /// <summary>
        /// Holds the last tag found. The lookup returns this value as its fallback on failure.
        /// </summary>
        private string versionNumber;
        private string _accessToken;

        /// <summary>
        /// The token may be null. Only the release-tag lookup sends it; the manifest and file
        /// requests go out without it.
        /// </summary>
        public UpdateService(string accessToken)
        {
            _accessToken = accessToken;
            _httpClient = new HttpClient();
        }

        public async Task InitializeAsync()
        {
            // The owner and repository are fixed here rather than read from settings.
            Task<string> latestVersionTask = GetLatestGitHubReleaseAsync("evronex", "stopwindowsupdates", _accessToken);
            Debug.WriteLine("WebViewUpdate_NavigationCompleted: بعد استدعاء GetLatestGitHubReleaseAsync، قبل الحصول على النتيجة");

            // On any failure the lookup returns the tag stored by an earlier call. That tag is
            // null before the first success, and PerformUpdateAsync then stops before fetching
            // the manifest.
            versionNumber = await latestVersionTask;
            string latestReleaseTag = versionNumber; // استخدام الإصدار الأحدث
            // The URL is the download base from settings, then the owner and repo,
            // "releases/download", the tag and the manifest file name. For example, a tag of v2
            // makes the path end in releases/download/v2/update_manifest.json.
            _manifestUrl = $"{Properties.Settings.Default.GitHubDownloadBaseUrl}/evronex/stopwindowsupdates/releases/download/{latestReleaseTag}/update_manifest.json";

        }

        //الحصول على أحدث إصدار من جيتهب
        async Task<string> GetLatestGitHubReleaseAsync(string owner, string repo, string accessToken = null)
        {
            // Asks the releases API for the latest release and returns its tag_name. Every
            // exception is caught, so callers never see an error, only the earlier tag or null.
            System.Diagnostics.Debug.WriteLine("GetLatestGitHubReleaseAsync: الدالة بدأت");

            // A separate client is made per call and disposed at the end, so its 10-second timeout
            // and headers never touch the shared _httpClient.
            using (HttpClient httpClient = new HttpClient())
            {
                // **الخطوة 3: ضبط HttpClient وإضافة User-Agent وMy Access Token (إذا لزم الأمر)**
                httpClient.Timeout = TimeSpan.FromSeconds(10);
                // The GitHub API refuses requests that carry no User-Agent header.
                httpClient.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("SAWU-Update", "1.0")); // معلومات التطبيق الجديدة

                if (!string.IsNullOrEmpty(accessToken))
                {
                    // The token is sent with the "token" scheme, and only when it is non-empty.
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("token", accessToken);
                }

                try
                {
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: محاولة الحصول على https://api.github.com/repos/{owner}/{repo}/releases/latest");

                    HttpResponseMessage response = await httpClient.GetAsync($"{Properties.Settings.Default.GitHubApiBaseUrl}/repos/{owner}/{repo}/releases/latest");

                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: تم استلام الاستجابة، حالة النجاح: {response.IsSuccessStatusCode}");

                    response.EnsureSuccessStatusCode();  // تحقق من الاستجابة

                    string json = await response.Content.ReadAsStringAsync();
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: تم قراءة محتوى الاستجابة JSON: {json}");

                    JObject release = JObject.Parse(json);  // تحليل JSON

                    // If the JSON has no tag_name, the indexer yields null, ToString throws
                    // NullReferenceException, and the general catch below returns the fallback.
                    string tagName = release["tag_name"].ToString();  // استخراج tag_name
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: تم استخراج tag_name: {tagName}");

                    return tagName;
                }
                catch (HttpRequestException ex)
                {
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: خطأ في طلب HTTP: {ex.Message}");
                    return versionNumber; // قيمة افتراضية
                }
                catch (TaskCanceledException ex)
                {
                    // A request that exceeds the 10-second timeout surfaces as
                    // TaskCanceledException.
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: تم إلغاء المهمة: {ex.Message}");
                    return versionNumber;
                }
                catch (JsonReaderException ex)
                {
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: خطأ في تحليل JSON: {ex.Message}");
                    return versionNumber;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine($"GetLatestGitHubReleaseAsync: حدث خطأ غير متوقع: {ex.Message}");
                    return versionNumber;
                }
                finally
                {
                    System.Diagnostics.Debug.WriteLine("GetLatestGitHubReleaseAsync: الدالة انتهت");
                }
            }
        }

        /// <summary>
        /// Returns true only when every listed file has been downloaded, copied and verified. Any
        /// exception is shown in a message box and turns into false. The callback receives a
        /// percent and a label text.
        /// </summary>
        public async Task<bool> PerformUpdateAsync(Action<double, string> progressCallback)
        {



            try
            {
                if (versionNumber == null)
                {
                    throw new Exception("The latest release could not be found.");
                }
                // A failed manifest request throws HttpRequestException, which the catch below
                // reports.
                string manifestJson = await _httpClient.GetStringAsync(_manifestUrl);
                UpdateInfo updateInfo = JsonConvert.DeserializeObject<UpdateInfo>(manifestJson);

                // If the manifest has no "files" key, Files is null and this line throws, so the
                // result is false. An empty list makes fileShare infinite, but the loop never runs
                // and true is returned.
                int totalFiles = updateInfo.Files.Count;
                int processedFiles = 0;
                double fileShare = 100.0 / totalFiles;

                foreach (var file in updateInfo.Files)
                {
                    // حقوق التحميل (0-80%)
                    double baseProgress = processedFiles * fileShare;
                    // baseProgress is a per-iteration local, so each lambda adds to its own file's
                    // starting point.
                    await DownloadFileAsync(file.DownloadUrl, file.Name, file.Hash,
                        progress =>
                        {
                            // The file's own percent is scaled by 0.8 of the file's share and
                            // added to the share of completed files. With 4 files, the second
                            // starts at 25; halfway through its download it reports
                            // 25 + 50 × 0.8 × 25 / 100 = 35.
                            double fileProgress = progress * 0.8 * fileShare / 100; // 80% of the file's share
                            double totalProgress = baseProgress + fileProgress;
                            progressCallback(totalProgress, file.Name);
                        });

                    // التحقق المتأخر (80-95%)
                    progressCallback(baseProgress + 0.8 * fileShare, $"Validating {file.Name}");
                    // The download was checked before the copy; this checks the file at its final
                    // path. A mismatch stops the loop, and files already copied stay in place.
                    if (!ValidateFileHash(ResolveTargetPath(file.Name), file.Hash))
                    {
                        throw new Exception($"Hash validation failed for {file.Name}");
                    }

                    // The next file's base becomes processedFiles × fileShare. The bar jumps from
                    // 0.8 of this share to the full share once validation passes.
                    processedFiles++;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Streams one file to a unique temp file, checks its hash, then copies it over the target.
        /// Any failure propagates to PerformUpdateAsync, which stops the whole update.
        /// </summary>
        private async Task DownloadFileAsync(string url, string fileName, string expectedHash, Action<double> progress)
        {
            // Network, IO and permission errors are shown here and rethrown, so the caller stops
            // the update.
            string tempFilePath = null;
            try
            {
                // The target is resolved before any network request, so a rejected name fails
                // first. Its InvalidDataException matches none of the handlers below and is
                // reported only by PerformUpdateAsync.
                string targetPath = ResolveTargetPath(fileName);

                // مسار مؤقت آمن في مجلد TEMP
                string tempFolder = Path.Combine(Path.GetTempPath(), "SAWU_Temp");
                // The call does nothing if the folder already exists.
                Directory.CreateDirectory(tempFolder);
                // A GUID name keeps each download in its own temp file, even with several files in
                // one run.
                tempFilePath = Path.Combine(tempFolder, Guid.NewGuid().ToString() + ".tmp");

                // تحميل الملف إلى المجلد المؤقت
                using (var response = await _httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                using (var stream = await response.Content.ReadAsStreamAsync())
                using (var fileStream = new FileStream(tempFilePath, FileMode.Create))
                {
                    // An error status such as 404 ends here, before its body can replace the file.
                    response.EnsureSuccessStatusCode();
                    // Without a Content-Length header, totalBytes is 0 and no progress is reported
                    // during this download.
                    long totalBytes = response.Content.Headers.ContentLength ?? 0;
                    byte[] buffer = new byte[8192];
                    long totalRead = 0;

                    int bytesRead;
                    while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await fileStream.WriteAsync(buffer, 0, bytesRead);
                        totalRead += bytesRead;

                        if (totalBytes > 0)
                        {
                            // For example, 4096 bytes read out of 16384 reports 25.
                            double percent = (totalRead / (double)totalBytes) * 100;
                            progress(percent);
                        }
                    }
                }

                // The download is checked before the copy, so a bad file never replaces the
                // installed one.
                if (!ValidateFileHash(tempFilePath, expectedHash))
                {
                    // This exception is not one of the handled types below, so it reaches
                    // PerformUpdateAsync without a message box here. The finally block still
                    // deletes the temp file.
                    throw new Exception($"Hash validation failed for {fileName}");
                }

                // التدوير إلى المسار النهائي
                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));

                // With overwrite set to true, an existing file at the target is replaced.
                File.Copy(tempFilePath, targetPath, true);
            }
            catch (HttpRequestException ex)
            {
                MessageBox.Show($"Network error: {ex.Message}\nURL: {url}");
                // A bare throw keeps the original stack trace for the caller's catch.
                throw;
            }
            catch (IOException ex)
            {
                MessageBox.Show($"File system error: {ex.Message}\nPath: {Path.Combine(Path.GetTempPath(), "SAWU_Temp")}");
                throw;
            }
            catch (UnauthorizedAccessException)
            {
                // This covers target paths the process cannot write to, such as a protected
                // install folder.
                MessageBox.Show("Permission denied. Please run the program as administrator.");
                throw;
            }
            finally
            {
                // The temp file is deleted whether this file's update succeeded or failed.
                if (tempFilePath != null)
                {
                    // The path is set only after the temp folder exists, so a failure before that
                    // point skips the delete.
                    File.Delete(tempFilePath);
                }
            }
        }

        /// <summary>
        /// Hashes the file as it now sits on disk. A null expected hash compares as unequal, and a
        /// missing file makes File.OpenRead throw.
        /// </summary>
        private bool ValidateFileHash(string filePath, string expectedHash)
        {
            string actualHash = CalculateSHA256Hash(filePath);
            return actualHash.Equals(expectedHash, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Maps a manifest name to a full path and rejects any path outside the startup folder.
        /// With a startup folder of C:\App, "bin\a.dll" gives C:\App\bin\a.dll. "..\a.dll" gives
        /// C:\a.dll, which lacks the prefix and throws.
        /// </summary>
        private static string ResolveTargetPath(string fileName)
        {
            string basePath = Path.GetFullPath(Application.StartupPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling such as C:\AppOther from passing the
                // prefix test against C:\App.
                basePath += Path.DirectorySeparatorChar;
            }

            // If fileName is rooted, Path.Combine returns it unchanged, and the prefix check below
            // decides.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException($"File name is outside the application folder: {fileName}");
            }
            return fullPath;
        }

        private static string CalculateSHA256Hash(string filePath)
        {
            using (var sha256 = SHA256.Create())
            using (var stream = File.OpenRead(filePath))
            {
                byte[] hashBytes = sha256.ComputeHash(stream);
                // BitConverter yields "AB-CD-..."; with the dashes removed and lowercased, the 32
                // hash bytes become 64 hex characters.
                return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
            }
        }
    }

    public class UpdateInfo
    {
        [JsonProperty("latestVersion")]
        public string LatestVersion { get; set; }

        [JsonProperty("releaseNotesUrl")]
        public string ReleaseNotesUrl { get; set; }

        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }

        [JsonProperty("files")]
        public List<UpdateFile> Files { get; set; }
    }

    public class UpdateFile
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        [JsonProperty("hash")]
        public string Hash { get; set; } // This is SHA256
    }

    /// <summary>
    /// Fetches release details for the changelog. It is separate from UpdateService and makes its
    /// own request.
    /// </summary>
    public class UpdateChecker
    {
        private const string GitHubRepoOwner = "evronex"; // اسم المستخدم
        private const string GitHubRepoName = "stopwindowsupdates"; // اسم المستودع

        /// <summary>
        /// Always returns display text, never throws. The text is either the release body or an
        /// error message.
        /// </summary>
        public static async Task<string> GetLatestReleaseChangeLog(string accessToken = null)
        {
            try
            {
                JObject releaseInfo = await GetLatestReleaseInfo(accessToken);

                if (releaseInfo != null)
                {
                    // استخراج حقول معلومات الإصدار بدلاً من الملف الواحد
                    string changeLog = releaseInfo.Value<string>("body");


                    // Value<string> gives null when "body" is missing or null, so the fallback
                    // text is shown.
                    return changeLog ?? "There is no changelog available for this release.";
                }
                else
                {
                    return "Failed to fetch version information from server.";
                }
            }
            catch (HttpRequestException httpEx)
            {
                // This branch catches error statuses from EnsureSuccessStatusCode and connection
                // failures.
                return $"There was an error connecting to server: {httpEx.Message}";
            }
            catch (Exception ex)
            {
                return $"An unexpected error occurred: {ex.Message}";
            }
        }

        /// <summary>
        /// Returns the parsed latest-release object. No timeout is set, so HttpClient's 100-second
        /// default applies, and errors go to the caller.
        /// </summary>
        public static async Task<JObject> GetLatestReleaseInfo(string accessToken = null)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("MyApp", "1.0"));

                // إضافة Access Token إلى الرؤوس إذا كان متوفراً
                if (!string.IsNullOrEmpty(accessToken))
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("token", accessToken);
                }

                string apiUrl = $"{Properties.Settings.Default.GitHubApiBaseUrl}/repos/{GitHubRepoOwner}/{GitHubRepoName}/releases/latest";

                HttpResponseMessage response = await client.GetAsync(apiUrl);
                response.EnsureSuccessStatusCode(); // تحقق من أن الاستجابة ناجحة

                string jsonString = await response.Content.ReadAsStringAsync();
                return JObject.Parse(jsonString);
            }
        }

    }

    public class RadioMessage
    {
        public string type { get; set; }
        public string id { get; set; }
        public RadioMessageDetails jmessage { get; set; }
    }

    public class RadioMessageDetails
    {
        public string group { get; set; }
        public string id { get; set; }
        public string value { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword "checked" serve as a property name.
        /// </summary>
        public bool @checked { get; set; }
    }

    /// <summary>
    /// Items form a tree through SubMenuItems, and each child is another instance of this class.
    /// </summary>
    public class CustomMainMenuStrip
    {
        public int MenuId { get; set; }
        public string MenuText { get; set; }
        public string MenuIcon { get; set; }
        public Action MenuAction { get; set; }
        public List<CustomMainMenuStrip> SubMenuItems { get; set; } // قائمة لتخزين العناصر الفرعية
        public bool IsSubMenuItem { get; set; } // إضافة خاصية للتمييز
    }

    public class PageStatus
    {
        public string PageName { get; set; }
        public string WebViewName { get; set; }
        public string FakeName { get; set; }
        public bool IsLoaded { get; set; }
    }

    public class Rect
    {
        public double left { get; set; }
        public double top { get; set; }
        public double width { get; set; }
        public double height { get; set; }
    }

    public class FormDataMessage
    {
        public string type { get; set; }
        public string target { get; set; }
    }

    public class FormData
    {
        public string feedbackType { get; set; }
        public string subject { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string message { get; set; }
    }

    public class SelectMessage
    {
        public string type { get; set; }
        public string id { get; set; }
        public string value { get; set; }
    }

    public class WebViewMessage
    {
        public string Status { get; set; }
        public string Type { get; set; }
        public string Target { get; set; }
        public string JMessage { get; set; }
    }

    public class ThemeMessage
    {
        public string type { get; set; }
        public bool value { get; set; }
        public string color { get; set; }
    }

    public class CheckboxMessage
    {
        public string type { get; set; }
        public string id { get; set; }
        public bool @checked { get; set; }
    }

    public class ClickEvent
    {
        public string Type { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class MouseMessage
    {
        public string type { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword "event" serve as a property name.
        /// </summary>
        public string @event { get; set; }
        public string target { get; set; }
    }

    public class ButtonMessage
    {
        public string type { get; set; }
        public string id { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Because this class also has the name Settings, the file refers to the generated settings as
    /// Properties.Settings.
    /// </summary>
    class Settings
    {
        public int MaxRowsStatusLog { get; set; }
        public bool StartProgramOnStartup { get; set; }
        public bool PlayCongratsGifWhenUpdateRunningStoped { get; set; }
        public int CheckUpdateRunningEverySeconds { get; set; }
        public bool StartWhenOpen { get; set; }
        public bool AutoStopUpdate { get; set; }
        public bool AutoDisableUpdate { get; set; }
        public bool ShowFlashOnDetect { get; set; }
        public bool EnableAlertSounds { get; set; }
        public string Title { get; set; }
        public string animatedScanPic { get; set; }

        public string appTheme { get; set; }

        public string scanStatusDivStyle { get; set; }

    }

    public class LoadingResult
    {
        public string status { get; set; }
        public string message { get; set; }
        public int filesProcessed { get; set; }
        public float elapsedTime { get; set; }
    }

    /// <summary>
    /// The updater window: once shown it fills the changelog of the latest release, then runs the
    /// update with the bar and the label following each file, and ends saying whether it
    /// completed.
    /// </summary>
    public partial class Update : Form
    {
        #region data members*******************************************************************************************
        /// <summary>
        /// These three controls are created and placed in InitializeComponent.
        /// </summary>
        private Label labelStatus;
        private ProgressBar progressBarUpdate;
        private TextBox textBoxChangeLog;
        #endregion data members/////////////////////////////////////////////////////////////////////////////////////

        public Update()
        {
            InitializeComponent();
        }

        #region methods************************************************************************
        /// <summary>
        /// The changelog request finishes before the update starts. A slow release API therefore
        /// delays the download too.
        /// </summary>
        private async void Update_Shown(object sender, EventArgs e)
        {
            textBoxChangeLog.Text = await UpdateChecker.GetLatestReleaseChangeLog();

            // The repository is public, so no access token is passed.
            UpdateService updateService = new UpdateService(null);
            // If the tag lookup fails, this still completes, and PerformUpdateAsync then reports
            // the failure.
            await updateService.InitializeAsync();
            bool completed = await updateService.PerformUpdateAsync((progress, fileName) =>
            {
                // The cast truncates, so a progress of 34.9 shows as 34. The values stay within 0
                // to 100.
                progressBarUpdate.Value = (int)progress;
                labelStatus.Text = $"{fileName} ({progress:0}%)";
            });

            if (completed)
            {
                // Progress reports end at the last file's base plus 0.8 of its share, for example
                // 80 with a single file. A success therefore fills the bar here.
                progressBarUpdate.Value = progressBarUpdate.Maximum;
            }
            labelStatus.Text = completed ? "Update completed." : "Update failed.";
        }
        #endregion methods///////////////////////////////////////////////////////////////////////////

        #region building************************************************************************
        /// <summary>
        /// Besides building the controls, this method subscribes Update_Shown to Shown. That event
        /// is what starts the update.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBarUpdate = new System.Windows.Forms.ProgressBar();
            this.textBoxChangeLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(560, 23);
            this.labelStatus.Text = "Checking for updates...";
            // 
            // progressBarUpdate
            // 
            this.progressBarUpdate.Location = new System.Drawing.Point(12, 35);
            this.progressBarUpdate.Maximum = 100;
            this.progressBarUpdate.Name = "progressBarUpdate";
            this.progressBarUpdate.Size = new System.Drawing.Size(560, 23);
            // 
            // textBoxChangeLog
            // 
            this.textBoxChangeLog.Location = new System.Drawing.Point(12, 67);
            this.textBoxChangeLog.Multiline = true;
            this.textBoxChangeLog.Name = "textBoxChangeLog";
            this.textBoxChangeLog.ReadOnly = true;
            this.textBoxChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxChangeLog.Size = new System.Drawing.Size(560, 282);
            // 
            // Update
            // 
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarUpdate);
            this.Controls.Add(this.textBoxChangeLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SAWU Update";
            this.Shown += new System.EventHandler(this.Update_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion building///////////////////////////////////////////////////////////////////////////
    }

    internal static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [STAThread]
        static void Main()
        {
            // SetProcessDPIAware exists in user32 only from Windows Vista, major version 6,
            // onward.
            if (Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop and blocks until the Update window closes.
            Application.Run(new Update());
        }
    }
}
