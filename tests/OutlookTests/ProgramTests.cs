/*
 * Each test runs one program's entry point against a new store folder named through OUTLOOK_STORE,
 * then reads the one file it expects in a client folder and checks its "Property: value" lines.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace OutlookTests
{
    // One class, so that the store set for one test does not reach another while it runs.
    public class ProgramTests
    {
        // Runs the program's entry point with no arguments against a new empty store.
        private static string Run(string program)
        {
            // A random name under the temp folder gives each run an empty store, so files from
            // earlier runs never reach Assert.Single.
            string store = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Store.Write reads this variable on every write, so it must be set before the entry
            // point runs.
            Environment.SetEnvironmentVariable("OUTLOOK_STORE", store);
            Assembly.Load(program).EntryPoint.Invoke(null, new object[] { new string[0] });
            return store;
        }

        /// <summary>
        /// Assert.Single fails when the folder holds no file or more than one, and otherwise
        /// returns the file's path.
        /// </summary>
        private static string Read(string store, string folder) =>
            File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(store, folder))));

        /// <summary>
        /// Multiline lets ^ and $ match at each line; when no line matches, the group is empty and
        /// DateTime.Parse throws.
        /// </summary>
        private static DateTime Time(string item, string property) => DateTime.Parse(
            Regex.Match(item, "^" + property + ": (.*)$", RegexOptions.Multiline).Groups[1].Value);

        [Fact]
        public void NoteIsSavedInNotes()
        {
            Assert.Contains("Body: This is a note", Read(Run("OutlookNote"), "Notes"));
        }

        [Fact]
        public void ContactIsSavedInContacts()
        {
            string contact = Read(Run("OutlookContact"), "Contacts");
            Assert.Contains("FirstName: Test\nLastName: Sample\nMailingAddressStreet: 123 Some St.\n"
                + "MailingAddressCity: Anytown\nMailingAddressState: PA\nMailingAddressPostalCode: 12345\n"
                + "MailingAddressCountry: USA\nCompanyName: Acme Inc.\nEmail1Address: user@localhost.com\n",
                contact);
        }

        [Fact]
        public void MeetingRequestIsSentAndTheAppointmentIsOnTheCalendar()
        {
            string store = Run("OutlookAppointment");
            // The extra "To:" line is written before the properties, so it opens the file.
            Assert.StartsWith("To: testid\n", Read(store, "Sent Items"));
            string appointment = Read(store, "Calendar");
            Assert.Equal(Time(appointment, "Start").AddMinutes(15), Time(appointment, "End"));
        }

        [Fact]
        public void MailIsSavedAsDraft()
        {
            Assert.Contains("To: user@localhost\nSubject: sample email\nBody: Hi,\nI'm your sample email.\n",
                Read(Run("OutlookEmail"), "Drafts"));
        }
    }
}
