/*
 * Checks the message dialog and the menu renderer, with the dialog work run on the shared UI
 * thread that MessageLoop.Run provides. One test captures the scripts the dialog runs to check its
 * caption, type, encoded text and buttons. Another posts a button click from the page and reads
 * the dialog's result. The third draws one menu item's text and reads back the colour the renderer
 * gave it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Stop_Automatic_Windows_Update;
using Stop_Automatic_Windows_Update.RJControls;
using Xunit;

namespace SAWU_Update.Tests
{
    public class AppMessageTests
    {
        [Fact]
        public void DialogFillsBothPagesWithCaptionTypeEncodedTextAndButtons()
        {
            // The WebView2 stand-in writes each script it runs to standard output.
            StringWriter scripts = new StringWriter();
            // Standard output is restored in finally, so later tests write to the real console
            // even if the job throws.
            TextWriter console = Console.Out;
            Console.SetOut(scripts);
            try
            {
                MessageLoop.Run(() =>
                {
                    // Building the dialog is enough to run its page scripts; it is disposed
                    // without ever being shown.
                    new AppMessage("Stop <b>now</b>?", "Question", "YesNo", "question", "question").Dispose();
                    return Task.CompletedTask;
                });
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("changeMsg(\"Question\");", scripts.ToString());
            Assert.Contains("changeMsg(\"question\", \"Stop \\u0026lt;b\\u0026gt;now\\u0026lt;/b\\u0026gt;?\", \"YesNo\");", scripts.ToString());
        }

        [Theory]
        [InlineData("buttonYes", DialogResult.Yes)]
        [InlineData("buttonOk", DialogResult.Cancel)]
        public void PageButtonAnswersTheDialog(string button, DialogResult expected)
        {
            DialogResult result = DialogResult.None;
            MessageLoop.Run(() =>
            {
                using (AppMessage dialog = new AppMessage("Stop now?", "Question", "YesNo", "question", "question"))
                {
                    WebView2 body = (WebView2)dialog.Controls["webViewMsgBody"];
                    // The click is posted on Shown, once the modal loop is running, so ShowDialog
                    // returns with the page's answer.
                    dialog.Shown += (s, e) => body.PostWebMessageFromPage("{\"type\":\"button.click\",\"target\":\"" + button + "\"}");
                    result = dialog.ShowDialog();
                }
                return Task.CompletedTask;
            });
            Assert.Equal(expected, result);
        }

        [Theory]
        [InlineData(true, "Green", "Green")]
        [InlineData(true, "", "Red")]
        [InlineData(false, "", "#282828")]
        public void MenuItemTakesTheRenderersTextColour(bool isMainMenu, string textColor, string expected)
        {
            // An empty string gives Color.Empty, meaning no text colour, so the renderer falls
            // back to its own default.
            Color text = textColor == "" ? Color.Empty : ColorTranslator.FromHtml(textColor);
            MenuRenderer renderer = new MenuRenderer(isMainMenu, Color.FromArgb(65, 159, 255), text);
            ToolStripMenuItem item = new ToolStripMenuItem("Settings");
            using (Bitmap bitmap = new Bitmap(100, 24))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(graphics, item, item.Text, new Rectangle(0, 0, 100, 24), item.ForeColor, item.Font, TextFormatFlags.Left));
            }
            // DrawItemText sets the item's ForeColor. Colours are compared by ToArgb because a
            // named colour and the same ARGB value are not Equal.
            Assert.Equal(ColorTranslator.FromHtml(expected).ToArgb(), item.ForeColor.ToArgb());
        }
    }
}
