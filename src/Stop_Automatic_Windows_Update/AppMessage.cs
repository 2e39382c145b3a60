/*
 * Shows a borderless, centered message dialog whose content is drawn by two WebView2 pages: a
 * full-size background page that gets the caption, and an inset body page that gets the message
 * type, the HTML-encoded text and the button set. The constructor stores these values in fields
 * and starts both async WebView initializers. Each initializer attaches its handlers before it
 * sets Source, and its NavigationCompleted handler then passes the stored values to the page's
 * changeMsg script function. Pages reply with JSON web messages whose type picks tooltip display,
 * tooltip hiding or a button action. Button actions close the form or set DialogResult through
 * BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using SAWU_Update;
using System.Text.Json;
using Microsoft.Web.WebView2.Core;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;
using Core;

namespace Stop_Automatic_Windows_Update
{
    public class AppMessage : Form
    {
        #region DllImports*********************************************************************************************
        /// <summary>
        /// Win32 imports used by panelTitleBar_MouseDown to hand a mouse press over to the system's
        /// window-move handling.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        #endregion DllImports//////////////////////////////////////////////////////////////////////////////////////////////
        #region data members*******************************************************************************************
        /// <summary>
        /// Non-null only while a delayed tooltip is pending; the Tick handler and HideCustomToolTip
        /// both dispose it and set it back to null.
        /// </summary>
        private Timer tooltipTimer;
        /// <summary>
        /// Latest text and screen point asked for by a hover; the timer reads these when it fires,
        /// not the values it started with.
        /// </summary>
        private string currentTooltipMessage;
        private Point currentTooltipPosition;
        /// <summary>
        /// Created on first use and reused for every later tooltip.
        /// </summary>
        CustomToolTip tip = null;
        private WebView2 webViewMsgBack;
        private WebView2 webViewMsgBody;
        private Stop_Automatic_Windows_Update.RJControls.RJButton rjButton1;
        /// <summary>
        /// The setter also repaints the form's BackColor; the field's starting value reaches
        /// BackColor only after this setter is used.
        /// </summary>
        public Color PrimaryColor
        {
            get { return primaryColor; }
            set
            {
                primaryColor = value;
                this.BackColor = primaryColor;
            }
        }
        private Color primaryColor = Color.FromArgb(65, 159, 255);
        private int borderSize = 2;
        string appPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, @""));
        /// <summary>
        /// Set when a tooltip is shown and cleared only by HideCustomToolTip, not when the 3000 ms
        /// display time runs out.
        /// </summary>
        bool isTooltipVisible = false;
        /// <summary>
        /// Re-entrance guard for button.click handling in both web message handlers.
        /// </summary>
        bool isHandlingClick = false;
        #endregion data members/////////////////////////////////////////////////////////////////////////////////////
        private string buttonClose_Tooltip = "Close Message"; 
        /// <summary>
        /// Constructor arguments, kept here because the NavigationCompleted handlers send them to
        /// the pages later.
        /// </summary>
        string type ="";
        string ttl = "";
        string msg = "";
        string buttons = "";
        private string webViewTopHeaderButtonsUrl = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, @"webp/public/settingsformtopheaderbuttonsp.html"));
        /// <summary>
        /// Full file paths under the application's base directory; new Uri on such a path gives a
        /// file URI.
        /// </summary>
        private string webViewMsgBackUrl = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, @"webp/public/msgback.html"));
        private string webViewMsgBodyUrl = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, @"webp/public/msgbody.html"));
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The four message fields are assigned before the initializers start, because the
        /// initializers lead to NavigationCompleted handlers that read them. Both initializers are
        /// async void, so the constructor returns before either WebView is ready.
        /// </summary>
        public AppMessage(string text, string caption, string msgButtons, string msgType, string image)
        {
            InitializeComponent();
            type = msgType;
            ttl = caption;
            msg = text;
            buttons = msgButtons;
            InitializeWebViewMsgBackAsync();
            InitializeWebViewMsgBodyAsync();

            WinAPI.AnimateWindow(Handle, 45, 16);
            new DropShadow().ApplyShadows(this, 1);
        }
        private void InitializeItems()
        {
        }
        private void SetFormSize()
        {
        }

        #region methods************************************************************************
        private void SetButtons(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
        }
        private void SetDefaultButton(MessageBoxDefaultButton defaultButton)
        {
        }
        private void SetIcon(MessageBoxIcon icon)
        {
        }
        /// <summary>
        /// Routes a button.click from either page. No and Ok close the form, and Yes sets
        /// DialogResult. BeginInvoke queues the action, so it runs after the current web message
        /// handler has returned rather than inside it.
        /// </summary>
        private void HandleButtonClick(WebViewMessage message)
        {
            switch (message.Target)
            {
                case "buttonNo":
                    Console.WriteLine("buttonClose...");
                    this.BeginInvoke(new Action(thisClose));
                    break;
                case "buttonOk":
                    Console.WriteLine("buttonOk...");
                    this.BeginInvoke(new Action(thisClose));
                    break;
                case "buttonYes":
                    Console.WriteLine("buttonYes...");
                    this.BeginInvoke(new Action(thisExit));
                    break;

                default:
                    Console.WriteLine("Clicked unknown button: " + message.Target);
                    break;
            }
        }
        /// <summary>
        /// For a form shown with ShowDialog, setting DialogResult ends the dialog, and the caller
        /// gets Yes back.
        /// </summary>
        private void thisExit()
        {
            this.DialogResult = DialogResult.Yes;
        }
        private void ShowHelp()
        {
            MessageBox.Show("ShowHelpMenuStrip");
        }
        private void ShowSettings()
            {
            MessageBox.Show("ShowSettings");
        }
        private void thisMinimized()
        {
            MessageBox.Show("thisMinimized");
        }
        private void thisClose()
        {
            Close();
        }

        /// <summary>
        /// Debounces hover tooltips with a one-shot 350 ms timer. If a timer is already pending or
        /// a tooltip is showing, only the pending text and position are replaced. Example: a hover
        /// at 0 ms starts the timer, and a second hover at 200 ms swaps the text, so the second
        /// text appears at 350 ms.
        /// </summary>
        private void ShowTooltipWithDelay(string tooltipText, Point mousePosition)
        {
            if (tooltipTimer?.Enabled == true || isTooltipVisible)
            {
                if (currentTooltipMessage != tooltipText || currentTooltipPosition != mousePosition)
                {
                    currentTooltipMessage = tooltipText;
                    currentTooltipPosition = mousePosition;
                }
            }
            else
            {
                currentTooltipMessage = tooltipText;
                currentTooltipPosition = mousePosition;

                tooltipTimer = new Timer();
                tooltipTimer.Interval = 350;
                tooltipTimer.Tick += (s, args) =>
                {
                    // The timer is stopped and released before the tooltip is shown, so each Tick
                    // fires at most once and later hovers can start a new timer.
                    tooltipTimer.Stop();
                    tooltipTimer.Dispose();
                    tooltipTimer = null;
                    ShowCustomToolTip(currentTooltipMessage, currentTooltipPosition);
                };
                tooltipTimer.Start();
            }
        }
        /// <summary>
        /// Only buttonClose has tooltip text; every other target gets an empty string, and
        /// ShowCustomToolTip ignores empty text.
        /// </summary>
        private string GetTooltipTextForControl(string target, string message)
        {
            switch (target)
            {
                case "buttonClose":
                    return buttonClose_Tooltip;
            }
            return "";
        }

        // دالة لعرض الـ Tooltip داخل الفورم
        private void ShowCustomToolTip(string message, Point mousePosition)
        {
            // An empty or null message shows nothing and leaves isTooltipVisible unchanged.
            if (string.IsNullOrEmpty(message))
                return;

            if (tip == null)
            {
                tip = new CustomToolTip();
            }
            tip.SetToolTip(this, message);
            // The screen point is turned into form client coordinates and moved 15 pixels down so
            // the tip sits below the cursor; it shows for 3000 ms.
            tip.Show(message, this, this.PointToClient(new Point(mousePosition.X, mousePosition.Y + 15)), 3000);

            isTooltipVisible = true;

        }
        private void HideCustomToolTip()
        {
            // Cancelling a pending timer here means a tooltip that was scheduled but not yet shown
            // never appears after the mouse leaves.
            if (tooltipTimer?.Enabled == true)
            {
                tooltipTimer.Stop();
                tooltipTimer.Dispose();
                tooltipTimer = null;
            }


            if (tip != null && tip.Active)
            {
                tip.Hide(this);

            }


            isTooltipVisible = false;

        }

        /// <summary>
        /// Awaits creation of the body WebView's core before touching CoreWebView2, which is null
        /// until then.
        /// </summary>
        private async void InitializeWebViewMsgBodyAsync()
        {
            await webViewMsgBody.EnsureCoreWebView2Async();
            // This event on the WinForms control and the CoreWebView2 event attached below both
            // fire for the same page message, so each message from the body page runs through both
            // handlers.
            webViewMsgBody.WebMessageReceived += WebViewMsgBody_WebMessageReceived2;

            webViewMsgBody.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            webViewMsgBody.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            await webViewMsgBody.CoreWebView2.ExecuteScriptAsync("window.addEventListener('contextmenu', window => {window.preventDefault();});");
            // Makes WebResourceRequested fire for every URL and every resource type.
            webViewMsgBody.CoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);

            webViewMsgBody.CoreWebView2.NavigationCompleted += WebViewMsgBody_NavigationCompleted;
            webViewMsgBody.CoreWebView2.WebMessageReceived += WebViewMsgBody_WebMessageReceived;

            // Source is set last, after NavigationCompleted is attached, so the first page load
            // cannot finish before its handler is in place.
            webViewMsgBody.Source = new Uri(webViewMsgBodyUrl);

        }
        /// <summary>
        /// Reads the message with plain string splitting instead of a JSON parser. Example:
        /// {"type":"button.click","target":"buttonOk"} loses its braces, splits at the comma into
        /// two parts, and each part splits at the colon into key and value, giving type =
        /// button.click and target = buttonOk. A part is skipped unless it splits into exactly two
        /// pieces, so values that contain a comma or a colon are lost.
        /// </summary>
        private void WebViewMsgBody_WebMessageReceived2(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // الحصول على الرسالة كنص
            string jsonString = e.TryGetWebMessageAsString();

            if (!string.IsNullOrEmpty(jsonString))
            {
                // طباعة النص للتحقق
                Debug.WriteLine($"WebMessageReceived: JavaScript: {jsonString}");

                // حذف الأقواس المعقوفة لتبسيط المعالجة
                if (jsonString.StartsWith("{") && jsonString.EndsWith("}"))
                {
                    jsonString = jsonString.Substring(1, jsonString.Length - 2); // حذف الأقواس المعقوفة
                }

                // تقسيم السلسلة إلى أجزاء عند الفواصل
                string[] parts = jsonString.Split(',');

                // These locals hide the class fields of the same names inside this method.
                string type = null;
                string target = null;
                string jmessage = null;

                // تحليل كل جزء للحصول على القيمة بعد حذف الاقتباسات
                foreach (var part in parts)
                {
                    string[] keyValue = part.Split(':');
                    if (keyValue.Length == 2)
                    {
                        string key = keyValue[0].Trim();
                        string value = keyValue[1].Trim();

                        // تجريد الاقتباسات من القيمة
                        if (key == "\"type\"" || key == "type")
                        {
                            type = value.Trim('"');
                        }
                        else if (key == "\"target\"" || key == "target")
                        {
                            target = value.Trim('"');
                        }
                        else if (key == "\"jmessage\"" || key == "jmessage")
                        {
                            jmessage = value.Trim('"');
                        }
                    }
                }
                Debug.WriteLine("Parsed Values:");
                Debug.WriteLine($"  type = {type}");
                Debug.WriteLine($"  target = {target}");
                Debug.WriteLine($"  jmessage = {jmessage}");
                // For theme.Changed the target is only checked to be "true" or "false" and logged;
                // no other action follows.
                if (type == "theme.Changed")
                {
                    // التحقق من أن 'target' يحتوي على قيمة منطقية صالحة
                    if (!bool.TryParse(target, out _))
                    {
                        Debug.WriteLine($"خطأ: القيمة '{target}' ليست قيمة منطقية صالحة لـ 'value'.");
                    }
                }
                if (type == "button.click")
                {
                    HandleButtonClickNew(target);
                }
            }
            else
            {
                Debug.WriteLine("WebMessageReceived: تم استقبال رسالة فارغة أو غير صالحة.");
            }
        }
        /// <summary>
        /// Button handling for this handler's targets. Close and Ok both queue thisClose, and
        /// canProceed is accepted on purpose with no action.
        /// </summary>
        private void HandleButtonClickNew(string target)
        {
            switch (target)
            {
                case "buttonClose":
                    Console.WriteLine("buttonClose11111...");
                    this.BeginInvoke(new Action(thisClose));
                    break;
                case "buttonOk":
                    Console.WriteLine("buttonOk...");
                    this.BeginInvoke(new Action(thisClose));
                    break;
                case "canProceed":
                    break;
                default:
                    Console.WriteLine("Clicked unknown button: " + target);
                    break;
            }
        }
        /// <summary>
        /// JSON serialization produces a quoted, escaped JavaScript string literal, so quotes and
        /// backslashes in the value cannot end the literal early. A null value becomes the empty
        /// literal "".
        /// </summary>
        private static string ToJsString(string value)
        {
            return JsonSerializer.Serialize(value ?? "");
        }
        private void WebViewMsgBody_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Values are sent only after a successful load, when changeMsg exists in the page. The
            // script call is not awaited.
            if (e.IsSuccess)
            {
                // The message is HTML-encoded first and then JSON-quoted, so "<b>" arrives as
                // "&lt;b&gt;"; type and buttons are passed without HTML encoding.
                string msgEncoded = WebUtility.HtmlEncode(msg);
                string script = $"changeMsg({ToJsString(type)}, {ToJsString(msgEncoded)}, {ToJsString(buttons)});";
                webViewMsgBody.CoreWebView2.ExecuteScriptAsync(script);

            }
        }

        /// <summary>
        /// Reads "type" first with JsonDocument so that theme.Changed messages are dropped before
        /// full deserialization. Other messages are mapped onto WebViewMessage without regard to
        /// property-name case.
        /// </summary>
        private void WebViewMsgBody_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
        {
            if (webViewMsgBody.CoreWebView2 == null)
                return;

            try
            {
                string jsonString = e.TryGetWebMessageAsString();
                if (string.IsNullOrEmpty(jsonString))
                    return;
                var jsonSerializerOptions = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };

                // استخدام 'doc' كاسم متغير
                using (var doc = JsonDocument.Parse(jsonString))
                {
                    // تنفيذ الرسالة JSON هنا
                    if (doc.RootElement.TryGetProperty("type", out JsonElement typeElement))
                    {
                        // If "type" is not a JSON string, GetString throws, and the general catch
                        // below logs it.
                        string type = typeElement.GetString();
                        if (type != "theme.Changed")
                        {
                            // تحويل JSON إلى كائن WebViewMessage
                            WebViewMessage message = JsonSerializer.Deserialize<WebViewMessage>(jsonString, jsonSerializerOptions);
                            if (message != null)
                            {
                                string jMessageValue = message.JMessage ?? @"خاصية مفقودة";
                                Console.WriteLine($"Message Received - Type: {message.Type}, Target: {message.Target}, JMessage: {jMessageValue}");

                                switch (message.Type)
                                {
                                    case "mouse.over":
                                        // Cursor.Position is the screen cursor position at the
                                        // time the message is handled, not a coordinate sent by
                                        // the page.
                                        ShowTooltipWithDelay(GetTooltipTextForControl(message.Target, message.JMessage), Cursor.Position);
                                        break;

                                    case "mouse.out":
                                        HideCustomToolTip();
                                        break;

                                    case "button.click":
                                        // HandleButtonClick only queues work with BeginInvoke, so
                                        // the flag is set and cleared within this one synchronous
                                        // call.
                                        if (!isHandlingClick)
                                        {
                                            isHandlingClick = true;
                                            try
                                            {
                                                Console.WriteLine($"Clicked on button: {message.Target}");
                                                HandleButtonClick(message);
                                            }
                                            finally
                                            {
                                                isHandlingClick = false;
                                            }
                                        }
                                        break;

                                    default:
                                        Console.WriteLine($"Unknown message type: {message.Type}");
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("نوع الرسالة مفقود.");
                    }
                }

            }
            catch (JsonException jx)
            {
                // On a parse error the raw text is read again from the event arguments so it can
                // be logged.
                Console.WriteLine($"JSON parsing error: {jx.Message}\nJSON text: {e.TryGetWebMessageAsString()}");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"General error: {ex.Message}");
            }
        }
        /// <summary>
        /// Same order as the body initializer: wait for the core, attach handlers, then set Source.
        /// This page gets only the caption.
        /// </summary>
        private async void InitializeWebViewMsgBackAsync()
        {
            await webViewMsgBack.EnsureCoreWebView2Async();

            webViewMsgBack.CoreWebView2.NavigationCompleted += WebViewMsgBack_NavigationCompleted;
            webViewMsgBack.CoreWebView2.WebMessageReceived += WebViewMsgBack_WebMessageReceived;

            webViewMsgBack.Source = new Uri(webViewMsgBackUrl);

        }
        private void WebViewMsgBack_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                // Passes the caption alone to the background page's changeMsg, escaped as a
                // JavaScript string literal.
                string script = $"changeMsg({ToJsString(ttl)});";
                webViewMsgBack.CoreWebView2.ExecuteScriptAsync(script);

            }
        }
        /// <summary>
        /// Same parsing and dispatch as the body handler, but hover messages from the background
        /// page are ignored and only button clicks act.
        /// </summary>
        private void WebViewMsgBack_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
        {
            if (webViewMsgBack.CoreWebView2 == null)
                return;

            try
            {

                string jsonString = e.TryGetWebMessageAsString();
                if (string.IsNullOrEmpty(jsonString))
                    return;

                var jsonSerializerOptions = new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                };

                // استخدام 'doc' كاسم متغير
                using (var doc = JsonDocument.Parse(jsonString))
                {
                    // تنفيذ الرسالة JSON هنا
                    if (doc.RootElement.TryGetProperty("type", out JsonElement typeElement))
                    {
                        string type = typeElement.GetString();
                        if (type != "theme.Changed")
                        {
                            // تحويل JSON إلى كائن WebViewMessage
                            WebViewMessage message = JsonSerializer.Deserialize<WebViewMessage>(jsonString, jsonSerializerOptions);
                            if (message != null)
                            {
                                string jMessageValue = message.JMessage ?? @"خاصية مفقودة";
                                Console.WriteLine($"Message Received - Type: {message.Type}, Target: {message.Target}, JMessage: {jMessageValue}");

                                switch (message.Type)
                                {
                                    case "mouse.over":
                                        break;

                                    case "mouse.out":
                                        break;

                                    case "button.click":
                                        if (!isHandlingClick)
                                        {
                                            isHandlingClick = true;
                                            try
                                            {
                                                Console.WriteLine($"Clicked on button: {message.Target}");
                                                HandleButtonClick(message);
                                            }
                                            finally
                                            {
                                                isHandlingClick = false;
                                            }
                                        }
                                        break;

                                    default:
                                        Console.WriteLine($"Unknown message type: {message.Type}");
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("نوع الرسالة مفقود.");
                    }
                }

            }
            catch (JsonException jx)
            {
                Console.WriteLine($"JSON parsing error: {jx.Message}\nJSON text: {e.TryGetWebMessageAsString()}");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"General error: {ex.Message}");
            }
        }

        /// <summary>
        /// Releases the mouse capture and sends WM_SYSCOMMAND with the move-by-mouse command, so
        /// Windows drags the window while the button stays down.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // تحويل النقر إلى عملية سحب النافذة
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        #endregion methods///////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Escape hides the form instead of closing it. Returning true marks the key as handled, so
        /// it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            KeyEventArgs e = new KeyEventArgs(keyData);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Hide();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void MsgBox_ResizeEnd(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Drag handling for clicks on the bare form surface.
        /// </summary>
        private void AppMessage_MouseDown(object sender, MouseEventArgs e)
        {
            // تأكد من أن زر الفأرة هو الزر الأيسر
            if (e.Button == MouseButtons.Left)
            {
                // The second press of a double-click returns early, so only single presses are
                // passed on as caption presses.
                if (e.Clicks > 1)
                {
                    return;
                }
                // استدعاء دالة لتحرير التقاط الماوس
                MoveForm.ReleaseCapture();
                // استدعاء دالة لتحريك الشكل
                MoveForm.SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }
        private void rjButton1_Click(object sender, EventArgs e)
        {
            thisClose();
        }

        #region building/IDisposable************************************************************************
        /// <summary>
        /// Builds the layout. Controls added first are on top, so the X button covers the body
        /// page, which covers the background page. The background fills the full 1100 x 700 client
        /// area. The body sits at (24, 51) with size 1050 x 624, leaving a 24-pixel margin at the
        /// sides and bottom (24 + 1050 + 26 = 1100). The 76-pixel-wide button at x 1024 ends
        /// exactly at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.webViewMsgBack = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.webViewMsgBody = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.rjButton1 = new Stop_Automatic_Windows_Update.RJControls.RJButton();
            ((System.ComponentModel.ISupportInitialize)(this.webViewMsgBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webViewMsgBody)).BeginInit();
            this.SuspendLayout();
            // 
            // webViewMsgBack
            // 
            this.webViewMsgBack.AllowExternalDrop = true;
            this.webViewMsgBack.CreationProperties = null;
            this.webViewMsgBack.DefaultBackgroundColor = System.Drawing.SystemColors.Control;
            this.webViewMsgBack.Enabled = false;
            this.webViewMsgBack.Location = new System.Drawing.Point(0, 0);
            this.webViewMsgBack.Name = "webViewMsgBack";
            this.webViewMsgBack.Size = new System.Drawing.Size(1100, 700);
            this.webViewMsgBack.TabIndex = 6;
            this.webViewMsgBack.ZoomFactor = 1D;
            // 
            // webViewMsgBody
            // 
            this.webViewMsgBody.AllowExternalDrop = true;
            this.webViewMsgBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.webViewMsgBody.CreationProperties = null;
            this.webViewMsgBody.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webViewMsgBody.Location = new System.Drawing.Point(24, 51);
            this.webViewMsgBody.Name = "webViewMsgBody";
            this.webViewMsgBody.Size = new System.Drawing.Size(1050, 624);
            this.webViewMsgBody.TabIndex = 94;
            this.webViewMsgBody.ZoomFactor = 1D;
            // 
            // rjButton1
            // 
            this.rjButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(73)))), ((int)(((byte)(130)))));
            this.rjButton1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(73)))), ((int)(((byte)(130)))));
            this.rjButton1.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.rjButton1.BorderRadius = 1;
            this.rjButton1.BorderSize = 0;
            this.rjButton1.FlatAppearance.BorderSize = 0;
            this.rjButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.rjButton1.ForeColor = System.Drawing.Color.White;
            this.rjButton1.Location = new System.Drawing.Point(1024, 0);
            this.rjButton1.Name = "rjButton1";
            this.rjButton1.Size = new System.Drawing.Size(76, 38);
            this.rjButton1.TabIndex = 96;
            this.rjButton1.Text = "X";
            this.rjButton1.TextColor = System.Drawing.Color.White;
            this.rjButton1.UseVisualStyleBackColor = false;
            this.rjButton1.Click += new System.EventHandler(this.rjButton1_Click);
            // 
            // AppMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.rjButton1);
            this.Controls.Add(this.webViewMsgBody);
            this.Controls.Add(this.webViewMsgBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AppMessage_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.webViewMsgBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webViewMsgBody)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Disposes the component container when there is one; base disposal then disposes the
        /// child controls, including both WebViews.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion building///////////////////////////////////////////////////////////////////////////
    }
}
