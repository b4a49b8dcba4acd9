/*
 * Plain property classes for field/key integration, web API access and footer text. No setter
 * validates or transforms its value, so whatever is assigned or deserialized is returned
 * unchanged.
 */
using System.Collections.Generic;
using MailManager4Act.Config;

namespace MailManager4Act.Config
{
    public class BVIntegration
    {
        /// <summary>
        /// FieldName and APIKey are independent values; nothing here requires both to be set.
        /// </summary>
        private string m_FieldName;
        public string FieldName
        {
            get { return m_FieldName; }
            set { m_FieldName = value; }
        }
        private string m_APIKey;
        public string APIKey
        {
            get { return m_APIKey; } set { m_APIKey = value; }
        }
    }

    public class WebAPISettings
    {
        /// <summary>
        /// All four values start as null and stay null unless they are assigned or deserialized.
        /// </summary>
        private string m_APIURL;

        public string APIURL
        {
            get { return m_APIURL; }
            set { m_APIURL = value; }
        }
        private string m_Database;

        public string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }
        private string m_Username;

        public string Username
        {
            get { return m_Username; }
            set { m_Username = value; }
        }
        private string m_Password;

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
    }
    public class FooterSettings
    {

        /// <summary>
        /// Initialising Presets means a newly built FooterSettings never returns a null Presets
        /// list. When Newtonsoft.Json populates this existing list by its default handling,
        /// deserialized presets are added to it.
        /// </summary>
        public FooterSettings()
        {
            m_Presets = new List<FooterSettings>();
        }

        private string m_Label;
        public string Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Company;
        public string Company
        {
            get { return m_Company;  }
            set { m_Company = value;   }
        }
        private string m_Phone;
        public string Phone
        {
            get { return m_Phone;   }
            set { m_Phone = value; }
        }
        private string m_Address;
        public string Address
        {
            get { return m_Address;   }
            set { m_Address = value;  }
        }


        /// <summary>
        /// The default is false, so the footer shows unless this is set.
        /// </summary>
        private bool m_HideFooter;
        public bool HideFooter
        {

            get { return m_HideFooter; }
            set { m_HideFooter = value; }

        }

        /// <summary>
        /// Each preset is itself a full FooterSettings with its own Presets list, so presets can
        /// nest. The setter accepts null, so this list is not guaranteed to stay non-null.
        /// </summary>
        private List<FooterSettings> m_Presets;
        public List<FooterSettings> Presets
        {
            get { return m_Presets; }
            set { m_Presets = value; }
        }
    }
}
