using Outlook = Microsoft.Office.Interop.Outlook;
namespace OutlookContact
{
    class Contact
    {
        /// <summary>
        /// Building this instance starts or attaches to the client process through COM as soon as
        /// the class loads.
        /// </summary>
        public static Outlook.Application objOutlook = new Outlook.ApplicationClass();
        public static Outlook.NameSpace objNS = objOutlook.GetNamespace("MAPI");

        static void Main(string[] args)
        {
            // These locals shadow the static fields of the same names, so Main works only with
            // this instance and Quit closes this one; the statics are still created when the class
            // is first used.
            Outlook.Application objOutlook = new Outlook.ApplicationClass();
            Outlook.NameSpace objNS = objOutlook.GetNamespace("MAPI");

            //Create an Explorer object to display the Contacts. This will allow the user to see the new Contact.
            Outlook.Explorer objExplorer = objOutlook.Explorers.Add(objNS.GetDefaultFolder(
                Outlook.OlDefaultFolders.olFolderContacts), Outlook.OlFolderDisplayMode.olFolderDisplayNormal);

            // Activate brings the explorer window to the front so the saved contact can be seen
            // before Quit closes the client.
            objExplorer.Activate();
            //Create a new Contact and add information to it.
            Outlook.ContactItem newCtct =
            (Outlook.ContactItem)objOutlook.CreateItem(Outlook.OlItemType.olContactItem);
            newCtct.FirstName = "Test";
            newCtct.LastName = "Sample";
            newCtct.MailingAddressStreet = "123 Some St.";
            newCtct.MailingAddressCity = "Anytown";
            newCtct.MailingAddressState = "PA";
            newCtct.MailingAddressPostalCode = "12345";
            newCtct.MailingAddressCountry = "USA";
            newCtct.CompanyName = "Acme Inc.";
            newCtct.Email1Address = "user@localhost.com";
            // The address type is set to SMTP to match the plain internet address above.
            newCtct.Email1AddressType = "SMTP";
            //Add the new Contact to the Contacts Folder.
            newCtct.Save();
            //Close Outlook.
            objOutlook.Quit();
        }
    }
}
