/*
 * Runs the form end to end against an IMAP server on localhost. The first test seeds a new input
 * account with one message in INBOX and one in Work.2026, then clicks Merge. It checks the count
 * and the copied folder, then checks the error shown for an empty host.
 */
using System;
using Aspose.Email;
using Aspose.Email.Clients.Imap;
using MimeKit;
using Xunit;

namespace ImapToImap.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MergeCopiesEveryFolderThenShowsErrors()
        {
            // New user names on each run keep earlier runs' messages out of the count.
            string input = Guid.NewGuid().ToString(), output = Guid.NewGuid().ToString();
            var source = new ImapClient("localhost", 993, input, "pw");
            source.CreateFolder("Work.2026");
            foreach (string folder in new[] { "INBOX", "Work.2026" })
                source.AppendMessage(folder, new MailMessage { Message = new MimeMessage() });
            var form = new MergeForm();
            form.txtInputServer.Text = form.txtOutputServer.Text = "localhost";
            form.txtInputUser.Text = input;
            form.txtOutputUser.Text = output;
            form.txtInputPassword.Text = form.txtOutputPassword.Text = "pw";
            // PerformClick raises Click only when the button can be selected, which needs the form
            // to be shown.
            form.Show();
            form.btnMerge.PerformClick();
            Assert.Equal("2 messages merged.", form.lblStatus.Text);
            Program.outputImap.SelectFolder("Work.2026");
            Assert.Single(Program.outputImap.ListMessages());
            // An empty input server makes the first ImapClient constructor throw, and the handler
            // puts that exception's message in the label.
            form.txtInputServer.Text = "";
            form.btnMerge.PerformClick();
            Assert.Contains("host name", form.lblStatus.Text);
        }

        [Fact]
        public void ToTitleCaseCapitalisesOnlyFirstLetters()
        {
            Assert.Equal("Merge Every Folder", "mERGE every FOLDER".ToTitleCase());
        }
    }
}
