/*
 * Drafts a sample message in Outlook via COM interop: Main starts Outlook, shows Drafts in a new
 * explorer window, fills in a mail item, saves it unsent, then quits.
 */
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookEmail
{
  class Email
  {
     static void Main(string[] args)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();

            Outlook.NameSpace ns = outlookApp.GetNamespace("MAPI");
            var explorer = outlookApp.Explorers.Add(ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDrafts), Outlook.OlFolderDisplayMode.olFolderDisplayNormal);
            explorer.Activate();
            var newMail = (Outlook.MailItem)outlookApp.CreateItem(Outlook.OlItemType.olMailItem);
            newMail.To = "user@localhost";
            newMail.Subject = "sample email";
            newMail.Body = "Hi,\nI'm your sample email.";
            // Save, unlike Send, leaves the message unsent and stored in Drafts.
            newMail.Save();

            outlookApp.Quit();
        }
    public static Microsoft.Office.Interop.Outlook.Application objOutlook = new Microsoft.Office.Interop.Outlook.ApplicationClass();
    /// <summary>
    /// Static initializers run in textual order, so objOutlook exists before these lines call
    /// GetNamespace on it.
    /// </summary>
    public static Microsoft.Office.Interop.Outlook.Folders objFolders = objOutlook.GetNamespace("MAPI").Folders;
    public static Microsoft.Office.Interop.Outlook.NameSpace objNS = objOutlook.GetNamespace("MAPI");
  }
}
