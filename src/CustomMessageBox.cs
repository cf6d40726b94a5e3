// Custome dialog to print information out on screen
using System.Drawing;
using System.Windows.Forms;

namespace WF_TEST_DATAFORM1
{
    /// <summary>
    /// Fixed-size modal dialog that shows long multi-line text in a large font, which a standard
    /// MessageBox does not allow.
    /// </summary>
    public class CustomMessageBox : Form
    {
        public CustomMessageBox(string message, string title)
        {
            // Set up the form
            this.Text = title;
            this.Size = new Size(620, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Message label
            Label messageLabel = new Label
            {
                Text = message,
                Font = new Font("Arial", 12, FontStyle.Regular),
                AutoSize = false,
                Size = new Size(600, 500),
                Location = new Point(20, 20),
            };

            // OK button
            Button okButton = new Button
            {
                Text = "OK",
                Font = new Font("Arial", 12, FontStyle.Bold),
                Location = new Point(150, 570),
                Size = new Size(200, 50),
                Anchor = AnchorStyles.Bottom
            };

            // Close the form when the OK button is clicked
            okButton.Click += (sender, e) => this.Close();

            // Add controls to the form
            this.Controls.Add(messageLabel);
            this.Controls.Add(okButton);
        }

        // Static method for showing the custom message box
        public static void ShowMessage(string message, string title = "Message")
        {
            // Disposes the dialog after it closes, since ShowDialog does not dispose the form.
            using (CustomMessageBox customMessageBox = new CustomMessageBox(message, title))
            {
                customMessageBox.ShowDialog();
            }
        }
    }
}
