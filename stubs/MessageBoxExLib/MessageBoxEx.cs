// Stand-in for the outside library MessageBoxExLib (namespace Utils.MessageBoxExLib), which no package registry serves.
// Only the members the program uses: a modal message box with own buttons (help text as tooltip), an icon,
// and "save response": a ticked check box keeps the answer under the box's name for the rest of the program's run.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Utils.MessageBoxExLib
{
    public enum MessageBoxExIcon { Information }

    public class MessageBoxExButton
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public string HelpText { get; set; }
    }

    public static class MessageBoxExManager
    {
        internal static Dictionary<string, string> SavedResponses = new Dictionary<string, string>();

        public static MessageBoxEx CreateMessageBox(string name)
        {
            return new MessageBoxEx(name);
        }
    }

    public class MessageBoxEx
    {
        private readonly string name;
        private readonly List<MessageBoxExButton> buttons = new List<MessageBoxExButton>();

        internal MessageBoxEx(string name) { this.name = name; }

        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxExIcon Icon { get; set; }
        public Font Font { get; set; }
        public string SaveResponseText { get; set; }
        public bool AllowSaveResponse { get; set; }

        public void AddButton(MessageBoxExButton button) { buttons.Add(button); }

        // Modal; returns the Value of the button clicked (a saved answer without asking), null if closed otherwise.
        public string Show()
        {
            string saved;
            if (AllowSaveResponse && name != null && MessageBoxExManager.SavedResponses.TryGetValue(name, out saved))
                return saved;
            using (MessageBoxExForm form = new MessageBoxExForm(this, buttons))
            {
                form.ShowDialog();
                if (form.Answer != null && form.SaveResponse && name != null)
                    MessageBoxExManager.SavedResponses[name] = form.Answer;
                return form.Answer;
            }
        }
    }

    internal class MessageBoxExForm : Form
    {
        public string Answer;
        public bool SaveResponse { get { return check != null && check.Checked; } }
        private CheckBox check;
        private ToolTip toolTip = new ToolTip();

        public MessageBoxExForm(MessageBoxEx box, List<MessageBoxExButton> buttons)
        {
            Name = "MessageBoxEx";
            Text = box.Caption ?? "";
            Font = box.Font ?? Control.DefaultFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            PictureBox icon = new PictureBox();
            // The Icon property is never read here, so the information icon is drawn whatever Icon
            // holds, whereas the library draws the icon that was set.
            icon.Image = SystemIcons.Information.ToBitmap();
            icon.SetBounds(12, 12, 32, 32);
            Controls.Add(icon);

            Size textSize = TextRenderer.MeasureText(box.Text ?? "", Font);
            Label label = new Label();
            label.Name = "text";
            label.Text = box.Text;
            label.AutoSize = true;
            label.Location = new Point(56, Math.Max(12, 28 - textSize.Height / 2));
            Controls.Add(label);

            int y = Math.Max(56, label.Top + textSize.Height + 16);
            int buttonHeight = Font.Height + 10;
            int x = 12;
            List<Button> added = new List<Button>();
            foreach (MessageBoxExButton b in buttons)
            {
                Button button = new Button();
                button.Text = b.Text;
                button.Tag = b.Value;
                button.SetBounds(x, y, Math.Max(75, TextRenderer.MeasureText(b.Text ?? "", Font).Width + 16), buttonHeight);
                button.Click += delegate(object sender, EventArgs e) { Answer = (string)((Button)sender).Tag; Close(); };
                if (!string.IsNullOrEmpty(b.HelpText))
                    toolTip.SetToolTip(button, b.HelpText);
                Controls.Add(button);
                added.Add(button);
                x = button.Right + 6;
            }
            if (added.Count > 0)
                AcceptButton = added[0];

            int width = Math.Max(x + 6, 56 + textSize.Width + 12);
            if (box.AllowSaveResponse)
            {
                check = new CheckBox();
                check.Name = "saveResponse";
                check.Text = box.SaveResponseText;
                check.AutoSize = true;
                check.Location = new Point(12, y + buttonHeight + 10);
                Controls.Add(check);
                width = Math.Max(width, 12 + TextRenderer.MeasureText(box.SaveResponseText ?? "", Font).Width + 40);
                y = check.Top + Font.Height + 6;
            }
            else
                y += buttonHeight;
            // the buttons sit at the right like a message box's
            int shift = width - x - 6;
            foreach (Button button in added)
                button.Left += shift;
            ClientSize = new Size(width, y + 12);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
