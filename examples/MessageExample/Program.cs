/*
 * Builds a window whose menu bar and its Messages drop-down each get their own MenuRenderer from
 * the same blue, the bar as a main menu and the drop-down as not. Each item under Messages > Show
 * opens a modal AppMessage with its text, caption, button set and type. When the dialog closes,
 * the caption and its result are written to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Stop_Automatic_Windows_Update;
using Stop_Automatic_Windows_Update.RJControls;

namespace MessageExample
{
    /// <summary>
    /// Example of the message dialog and the menu renderer: the menu is drawn by MenuRenderer, and
    /// its items open AppMessage and print the answer.
    /// </summary>
    public class ExampleForm : Form
    {
        public ExampleForm()
        {
            MenuStrip menuStrip = new MenuStrip();
            // With Color.Empty as text colour, MenuItemTakesTheRenderersTextColour shows a
            // main-menu renderer drawing item text red.
            menuStrip.Renderer = new MenuRenderer(true, Color.FromArgb(65, 159, 255), Color.Empty);
            ToolStripMenuItem messages = new ToolStripMenuItem("Messages");
            ToolStripMenuItem show = new ToolStripMenuItem("Show");
            // AppMessageTests shows the dialog HTML-encodes its text before the page gets it, so
            // these tags arrive as &lt;b&gt; and not as markup.
            show.DropDownItems.Add("Question (Yes/No)", null, (s, e) => ShowMessage("Stop <b>automatic</b> updates now?", "Question", "YesNo", "question"));
            show.DropDownItems.Add("Information (OK)", null, (s, e) => ShowMessage("Automatic updates are stopped.", "Information", "OK", "information"));
            messages.DropDownItems.Add(show);
            // As a non-main menu with no text colour, this drop-down's items are drawn in #282828.
            messages.DropDown.Renderer = new MenuRenderer(false, Color.FromArgb(65, 159, 255), Color.Empty);
            menuStrip.Items.Add(messages);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ClientSize = new Size(480, 240);
            Text = "AppMessage example";
        }

        private void ShowMessage(string text, string caption, string buttons, string type)
        {
            // The same type string fills both of AppMessage's last arguments, as the tests also
            // do.
            using (AppMessage message = new AppMessage(text, caption, buttons, type, type))
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it after the result is read.
                Console.WriteLine($"{caption}: {message.ShowDialog(this)}");
            }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
