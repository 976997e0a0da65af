/*
 * Starts Outlook through COM interop, creates a note item with fixed text, saves it, then quits
 * Outlook.
 */
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookNote
{
    class Note
    {
        public static Outlook.Application objOutlook = new Outlook.ApplicationClass();

        static void Main(string[] args)
        {
            Outlook.Application oApp = new Outlook.ApplicationClass();
            Outlook.NoteItem Item = (Outlook.NoteItem)oApp.CreateItem(Outlook.OlItemType.olNoteItem);
            Item.Body = "This is a note";
            Item.Save();
            // Quit comes after Save so the note is stored before Outlook closes.
            oApp.Quit();
        }
    }
}
