// Stand-in for the Aspose.Email library (paid licence): the members the program calls, done with MailKit.
using System.Collections.Generic;
using System.Linq;
using MailKit;
using MailKit.Search;
using MimeKit;

namespace Aspose.Email { public class MailMessage { public MimeMessage Message; } }
namespace Aspose.Email.Tools { }
namespace Aspose.Email.Mapi { }
namespace Aspose.Email.Storage.Mbox { }
namespace Aspose.Email.Tools.Search { public class MailQuery { } }
namespace Aspose.Email.Storage.Pst { public class PersonalStorage { } public class FolderInfo { } }
namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo { public string Name; }
    public class ImapMessageInfo { public string UniqueId; }

    public class ImapClient
    {
        MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
        IMailFolder selected;

        public ImapClient(string host, int port, string username, string password)
        {
            client.Connect(host, port);
            client.Authenticate(username, password);
        }

        /// <summary>
        /// Gives a plain List in this stub, unlike Aspose.Email, whose ListFolders returns an
        /// ImapFolderInfoCollection.
        /// </summary>
        public List<ImapFolderInfo> ListFolders()
        {
            return client.GetFolders(client.PersonalNamespaces[0]).Select(f => new ImapFolderInfo { Name = f.FullName }).ToList();
        }

        public bool ExistFolder(string name)
        {
            return ListFolders().Exists(f => f.Name == name);
        }

        public void CreateFolder(string name)
        {
            IMailFolder folder = client.GetFolder(client.PersonalNamespaces[0]);
            foreach (string part in name.Split(folder.DirectorySeparator))
                folder = folder.GetSubfolders().FirstOrDefault(f => f.Name == part) ?? folder.Create(part, true);
        }

        public void SelectFolder(string name)
        {
            selected = client.GetFolder(name);
            selected.Open(FolderAccess.ReadOnly);
        }

        public List<ImapMessageInfo> ListMessages()
        {
            return selected.Search(SearchQuery.All).Select(u => new ImapMessageInfo { UniqueId = u.ToString() }).ToList();
        }

        public MailMessage FetchMessage(string uniqueId)
        {
            return new MailMessage { Message = selected.GetMessage(UniqueId.Parse(uniqueId)) };
        }

        /// <summary>
        /// Returns nothing in this stub, unlike Aspose.Email, whose AppendMessage returns the
        /// appended message's unique id as a string.
        /// </summary>
        public void AppendMessage(string folderName, MailMessage message)
        {
            client.GetFolder(folderName).Append(message.Message);
        }
    }
}
