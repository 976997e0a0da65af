/*
 * Starts Outlook through COM interop, logs on to the MAPI namespace and opens an explorer window
 * on the Contacts folder. It then builds a fifteen-minute meeting request starting now, adds one
 * required attendee, resolves it against the address book, sends it and quits Outlook.
 */
using Microsoft.Office.Interop.Outlook;
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAppointment
{
    class Appt
    {
        public static Application objOutlook = new Application();

        public Appt()
        { }
        static void Main(string[] args)
        {
            Outlook.Application outlookApp = new Outlook.Application();

            Outlook.NameSpace outlookNameSpace = outlookApp.GetNamespace("MAPI");

            // Logs on with no profile name or password, showing no dialog, in a new session.
            outlookNameSpace.Logon("", "", false, true);
            // Add the default folder to the current explorer.
            Outlook.Explorer currentExplorer;

            currentExplorer = outlookApp.Explorers.Add(
               outlookNameSpace.GetDefaultFolder(
               Outlook.OlDefaultFolders.olFolderContacts),
               Outlook.OlFolderDisplayMode.olFolderDisplayNormal);

            currentExplorer.Activate();


            // Create a meeting item.
            Outlook.AppointmentItem newMeeting =
                (Outlook.AppointmentItem)outlookApp.
                CreateItem(Outlook.OlItemType.olAppointmentItem);

            // Set the meeting params.
            DateTime meetTime = DateTime.Now;
            newMeeting.Start = meetTime;
            // The meeting lasts 15 minutes, and its reminder fires 15 minutes before Start.
            newMeeting.End = meetTime.AddMinutes(15);
            newMeeting.Body = "Appointment Message: Test";
            newMeeting.Subject = "New Appointment";
            newMeeting.ReminderMinutesBeforeStart = 15;


         
         



            // Setting olMeeting makes the appointment a meeting request, so its recipients are
            // invited when Send runs.
            newMeeting.MeetingStatus =
            Outlook.OlMeetingStatus.olMeeting;



            // Set the meeting required attendee
            // in the Recipients collection.
            Outlook.Recipients recips =
                newMeeting.Recipients;
            Outlook.Recipient reqRecipient =
                recips.Add("testid");
            // Type takes an int, so the enum is cast.
            reqRecipient.Type = (int)
                Outlook.OlMeetingRecipientType.olRequired;

            // Resolve the recipients against the address book
            recips.ResolveAll();

            // Send the request.
            newMeeting.Send(); 
            // Quit comes after Send and closes the Outlook application this method started.
            outlookApp.Quit();
        }

    }
}
