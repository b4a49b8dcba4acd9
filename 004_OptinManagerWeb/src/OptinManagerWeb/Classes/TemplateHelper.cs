/*
 * Builds an HTML email body from a text template. ReadTemplateFromFile loads the template from a
 * UTF-8 file in the user's application-data folder, first seeding it with built-in text, and its
 * result is the sTemplate that GetMessageBody expects. GetMessageBody replaces each <name> token
 * whose name matches a field's display name with the contact's value. It then turns newlines into
 * <br/> and appends a click-tracking link carrying the contact and company IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using MailManager4Act.Lang;
using AWAI.Framework.Classes;
using Mailmerge4Act.Plugin;
using ContactMerge;

namespace OptinManagerWeb.Classes
{
    public static class TemplateHelper
    {
        public static string ReadTemplateFromFile()
        {
            var sTemplate = "";
            // The folder is created before File.Create below, which would fail on a missing
            // directory.
            var sAppFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Mailmerge for Act";
            var sFileLocation = System.IO.Path.Combine(sAppFolder, "CustomMessageTemplate.txt");
            if (!Directory.Exists(sAppFolder))
                Directory.CreateDirectory(sAppFolder);
            try
            {
                // On first run the file is created and filled with the built-in template; any I/O
                // error is logged and an empty string is returned, which GetMessageBody then
                // rejects.
                if (!File.Exists(sFileLocation))
                {
                    FileStream fStream = File.Create(sFileLocation);
                    fStream.Close();
                    File.WriteAllText(sFileLocation, Strings.EmailTemplateText, System.Text.Encoding.UTF8);
                }
                return File.ReadAllText(sFileLocation, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Mailmerge4Act.Plugin.Logger.GetInstance.Log("Exception in GetMessageBody() - " + ex.Message, LogLevel.Error);
            }
            return sTemplate;
        }

        public static string GetMessageBody(string sTemplate, Contact contact, string CompanyID, string hyperLinkText, IEnumerable<Field> lstFields)
        {

            string sMessageBody = sTemplate;
            if (string.IsNullOrEmpty(sMessageBody))
            {
                Mailmerge4Act.Plugin.Logger.GetInstance.Log("Email template is empty.", LogLevel.Error);
                return "";
            }
            // Takes each '<' and everything up to the next '>' (or the end of the text if there is
            // none) as a candidate name. For example, "Hi <First Name>," yields "First Name",
            // which is compared with display names ignoring case.
            for (int i = 0; i < sMessageBody.Length; i++)
            {
                string sFieldName = "";
                int j = i;
                if (sMessageBody[i] == '<')
                {
                    while (j < sMessageBody.Length && sMessageBody[j] != '>')
                        j++;
                    sFieldName = sMessageBody.Substring(i + 1, j - i - 1);
                    //Search for a field in the contact that matches this name
                    var field = lstFields.FirstOrDefault(x => x.DisplayName.ToLower() == sFieldName.ToLower());
                    if (field != null)
                    {
                        //We found a field name that we want to replace. Get it from the contact
                        string sData = ContactFieldAccessor.GetContactFieldValue(contact, field);
                        // Replace fills every occurrence of the token at once; tokens with no
                        // matching field, such as ordinary HTML tags, stay in place and are
                        // logged.
                        sMessageBody = sMessageBody.Replace("<" + sFieldName + ">", sData);
                    }
                    else
                    {
                        Mailmerge4Act.Plugin.Logger.GetInstance.Log("Could not find template field : " + sFieldName, LogLevel.Error);
                    }
                }
            }
            // Only the Environment.NewLine sequence is converted; other line endings in the
            // template are left as they are.
            sMessageBody = sMessageBody.Replace(Environment.NewLine, "<br/>");

            //This handles the case when we want to track emails
            var url = Constants.BaseURL + "LogClick";

            // For example, contact ID 42 and company 7 give BaseURL +
            // "LogClick?contactid=42&companyid=7", wrapped in an anchor whose text is
            // hyperLinkText.
            url += "?contactid=" + contact.ID + "&companyid=" + CompanyID;
            url = "<a href='" + url + "'>" + hyperLinkText + "</a>";

            sMessageBody = sMessageBody + "<br/>" + url;
            return sMessageBody;
        }
    }
}
