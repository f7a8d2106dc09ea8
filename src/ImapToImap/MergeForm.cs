/*
 * Builds a window with server, user and password boxes for an input and an output IMAP account.
 * Clicking Merge connects to both accounts and keeps the two clients in Program's static fields.
 * It then walks every folder of the input account, creates a folder of the same name in the output
 * account where one is missing, and appends a copy of each message. The status label ends up
 * showing either the number of copied messages or the message of the first exception.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;

namespace ImapToImap
{
    // The main window: merges every folder of the input IMAP account into the output one.
    class MergeForm : Form
    {
        internal TextBox txtInputServer = new TextBox(), txtInputUser = new TextBox(), txtInputPassword = new TextBox { UseSystemPasswordChar = true };
        internal TextBox txtOutputServer = new TextBox(), txtOutputUser = new TextBox(), txtOutputPassword = new TextBox { UseSystemPasswordChar = true };
        internal Button btnMerge = new Button { Text = "Merge" };
        internal Label lblStatus = new Label { AutoSize = true };

        public MergeForm()
        {
            AutoSize = true;
            // A TableLayoutPanel places controls row by row, so the order below matters: the empty
            // label fills the top-left corner, and each later row is a caption, its input box,
            // then its output box.
            var table = new TableLayoutPanel { ColumnCount = 3, AutoSize = true };
            table.Controls.AddRange(new Control[] {
                new Label(), new Label { Text = "Input" }, new Label { Text = "Output" },
                new Label { Text = "Server" }, txtInputServer, txtOutputServer,
                new Label { Text = "User" }, txtInputUser, txtOutputUser,
                new Label { Text = "Password" }, txtInputPassword, txtOutputPassword,
                btnMerge, lblStatus });
            Controls.Add(table);
            btnMerge.Click += btnMerge_Click;
        }

        void btnMerge_Click(object sender, EventArgs e)
        {
            try
            {
                // Both clients are stored in Program's fields so they stay reachable after the
                // click ends, and a later click replaces them.
                var input = Program.inputImap = new ImapClient(txtInputServer.Text, Program.IMAP_Port, txtInputUser.Text, txtInputPassword.Text);
                var output = Program.outputImap = new ImapClient(txtOutputServer.Text, Program.IMAP_Port, txtOutputUser.Text, txtOutputPassword.Text);
                int count = 0;
                foreach (ImapFolderInfo folder in input.ListFolders())
                {
                    // Folder names go to the output account unchanged, and the existence check
                    // keeps an existing folder from being created twice.
                    if (!output.ExistFolder(folder.Name))
                        output.CreateFolder(folder.Name);
                    // ListMessages and FetchMessage work on the selected folder, so it must be
                    // selected before its messages are read.
                    input.SelectFolder(folder.Name);
                    foreach (ImapMessageInfo message in input.ListMessages())
                    {
                        output.AppendMessage(folder.Name, input.FetchMessage(message.UniqueId));
                        // The count spans all folders: one message in INBOX and one in Work.2026
                        // give "2 messages merged."
                        count++;
                    }
                }
                lblStatus.Text = count + " messages merged.";
            }
            catch (Exception ex)
            {
                // Any failure stops the merge where it is, and messages already appended stay in
                // the output account.
                lblStatus.Text = ex.Message;
            }
        }
    }
}
