/*
 * Starts a Windows Forms application and holds a set of public static fields for a mailbox-copying
 * tool: credentials, input and output IMAP clients, folder lists, paging state, a mail query, and
 * PST, MBox and CSV output settings. Main sets none of these fields, so they keep their
 * initializers until other code assigns them. Startup runs visual styles, then the text rendering
 * default, then a MergeForm message loop, and this order is required.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Tools;
using Aspose.Email.Mapi;
using Aspose.Email.Tools.Search;
using Aspose.Email.Storage.Mbox;

namespace ImapToImap
{
    static class Program
    {
        // Returns title with only first letter of word as caps
        public static string ToTitleCase(this string title)
        {
            // Lowering the case first matters because TextInfo.ToTitleCase leaves words that are
            // entirely upper case unchanged. For example, "INBOX items" becomes "Inbox Items"
            // under an English culture. The result depends on the current culture, and a null
            // title throws.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title.ToLower());
        }
        
        //Globel Variables
        public static string GlobalUserName;
        public static string GlobalPassword;
        public enum authType
        {
            input,
            output
        }
        public static int isValidInput;
        public static int isValidOutput;
        public static ImapClient inputImap = null;
        public static ImapClient outputImap = null;
        public static string authenticateType = string.Empty;
        public static bool isNewFolder = true;
        public static string strNewFolder = string.Empty;
        public static int gPageNo = 0;
        public static bool isLastPage = false;
        public static ArrayList arrImapFoldersInput = new ArrayList();
        public static ArrayList arrImapFoldersOutput = new ArrayList();
        public static MailQuery MyQuery = null;
        public static bool showFilter = false;
        public static string IMAP_String = string.Empty;
        /// <summary>
        /// This is the standard IMAP-over-TLS port, used until other code changes it.
        /// </summary>
        public static int IMAP_Port = 993;
        public static string MESS = "Required Files successfully created at desired location.";
        public static string outputLocation = string.Empty;
        public static string outputFolderLocation = string.Empty;
        public static string pstOutputType = string.Empty;
        public static string csvName = string.Empty;
        public static ArrayList arrLN = new ArrayList();
        public static ArrayList arrFiles = new ArrayList();
        public static bool isIgnoreEmpty = true;
        public static string FromPST = string.Empty;
        public static PersonalStorage toPST = null;
        public static FolderInfo toRootFolder = null;
        public static string toPSTFileName = string.Empty;
        public static string targetFolder = string.Empty;
        public static string MBoxType = string.Empty;
        public static string outputType = string.Empty;
        public static bool IsSaveAttachments = true;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // This blocks until MergeForm closes, and the process then exits.
            Application.Run(new MergeForm());
        }
    }
}
