// Stand-in for the Outlook client's COM interop assembly: the client and COM do not run here.
// It holds only what the four programs call, and keeps the items it is given in a folder on
// disk, one subfolder a client folder, each item a text file of "Property: value" lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem, olAppointmentItem, olContactItem, olNoteItem }

    public enum OlDefaultFolders { olFolderContacts, olFolderDrafts }

    public enum OlFolderDisplayMode { olFolderDisplayNormal }

    public enum OlMeetingStatus { olNonMeeting, olMeeting }

    public enum OlMeetingRecipientType { olRequired }

    public class Application
    {
        public Explorers Explorers { get; } = new Explorers();

        public object CreateItem(OlItemType type) => type switch
        {
            OlItemType.olNoteItem => new NoteItem(),
            OlItemType.olContactItem => new ContactItem(),
            OlItemType.olAppointmentItem => new AppointmentItem(),
            _ => new MailItem()
        };

        public NameSpace GetNamespace(string type) => new NameSpace();

        public void Quit() => Console.WriteLine("Client closed.");
    }

    public class ApplicationClass : Application { }

    public class NameSpace
    {
        public Folders Folders { get; } = new Folders();

        // The stand-in has no profiles to choose from.
        public void Logon(string profile, string password, bool showDialog, bool newSession) { }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder) =>
            new MAPIFolder(folder == OlDefaultFolders.olFolderContacts ? "Contacts" : "Drafts");
    }

    public class Folders { }

    public class MAPIFolder
    {
        internal readonly string Name;

        internal MAPIFolder(string name) { Name = name; }
    }

    public class Explorers
    {
        public Explorer Add(MAPIFolder folder, OlFolderDisplayMode mode) => new Explorer(folder);
    }

    public class Explorer
    {
        private readonly MAPIFolder folder;

        internal Explorer(MAPIFolder folder) { this.folder = folder; }

        public void Activate() => Console.WriteLine("Showing folder " + folder.Name);
    }

    internal static class Store
    {
        // Writes the extra lines and the item's properties (but its recipients) as a new file in
        // the client folder, under the store named by OUTLOOK_STORE at this moment.
        internal static void Write(object item, string folder, params string[] extra)
        {
            string store = Environment.GetEnvironmentVariable("OUTLOOK_STORE") ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OutlookStore");
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(store, folder)).FullName,
                Guid.NewGuid() + ".txt");
            File.WriteAllLines(file, extra.Concat(item.GetType().GetProperties()
                .Where(p => p.PropertyType != typeof(Recipients))
                .Select(p => p.Name + ": " + p.GetValue(item))));
            Console.WriteLine("Wrote " + file);
        }
    }

    public class NoteItem
    {
        public string Body { get; set; }

        public void Save() => Store.Write(this, "Notes");
    }

    public class ContactItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MailingAddressStreet { get; set; }
        public string MailingAddressCity { get; set; }
        public string MailingAddressState { get; set; }
        public string MailingAddressPostalCode { get; set; }
        public string MailingAddressCountry { get; set; }
        public string CompanyName { get; set; }
        public string Email1Address { get; set; }
        public string Email1AddressType { get; set; }

        public void Save() => Store.Write(this, "Contacts");
    }

    public class MailItem
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public void Save() => Store.Write(this, "Drafts");
    }

    public class AppointmentItem
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Body { get; set; }
        public string Subject { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public OlMeetingStatus MeetingStatus { get; set; }
        public Recipients Recipients { get; } = new Recipients();

        // The appointment goes on the calendar; a meeting also goes out as a request to its
        // required attendees.
        public void Send()
        {
            Store.Write(this, "Calendar");
            if (MeetingStatus == OlMeetingStatus.olMeeting)
                Store.Write(this, "Sent Items", "To: " + string.Join("; ", Recipients.List
                    .Where(r => r.Type == (int)OlMeetingRecipientType.olRequired).Select(r => r.Name)));
        }
    }

    public class Recipients
    {
        internal readonly List<Recipient> List = new List<Recipient>();

        public Recipient Add(string name)
        {
            var recipient = new Recipient { Name = name };
            List.Add(recipient);
            return recipient;
        }

        public bool ResolveAll() => List.All(r => !string.IsNullOrEmpty(r.Name));
    }

    public class Recipient
    {
        internal string Name;

        public int Type { get; set; }
    }
}
