// Stand-in for the Act! Web API framework (AWAI.Framework), which cannot be had here, nor an Act! server.
// The "API URL" is a folder on this machine (a path or a file:// URL) holding <database>.json: its users,
// fields, contacts, groups, history types and history. Every change is saved to that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.Database;
using AWAI.Framework.Classes.Groups;
using AWAI.Framework.Classes.HistoryType;
using AWAI.Framework.Filtering;
using Newtonsoft.Json;

namespace AWAI.Framework
{
    public class AWAIFramework
    {
        /// <summary>The database file's content.</summary>
        private class Database
        {
            public List<User> Users { get; set; } = new List<User>();
            public List<Field> Fields { get; set; } = new List<Field>();
            public List<Contact> Contacts { get; set; } = new List<Contact>();
            public List<Group> Groups { get; set; } = new List<Group>();
            public List<Classes.HistoryType.HistoryType> HistoryTypes { get; set; } = new List<Classes.HistoryType.HistoryType>();
            public List<History> Histories { get; set; } = new List<History>();
        }

        private class User
        {
            public string Username { get; set; }
            public string Password { get; set; }
        }

        private readonly string file;
        private readonly string username;
        private readonly string password;
        private Database db;
        private bool locked;

        public AWAIFramework(string apiUrl, string database, string username, string password)
        {
            var folder = Uri.TryCreate(apiUrl ?? "", UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : apiUrl ?? "";
            file = Path.Combine(folder, (database ?? "") + ".json");
            this.username = username;
            this.password = password;
        }

        public bool IsLoggedIn => db != null;
        public int RecordsPerPage { get; set; } = 25;
        public List<FieldSelection> ContactFieldsToSelect { get; set; }

        public void LogIn()
        {
            if (!File.Exists(file))
                throw new Exception("The Act! database file " + file + " was not found.");
            var loaded = JsonConvert.DeserializeObject<Database>(File.ReadAllText(file));
            if (!loaded.Users.Any(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase) && u.Password == (password ?? "")))
                throw new Exception("The user name or password is not valid for this database.");
            db = loaded;
        }

        private Database Db => db ?? throw new InvalidOperationException("Not logged in to the Act! database.");

        private void Save() => File.WriteAllText(file, JsonConvert.SerializeObject(db, Formatting.Indented));

        private static T Copy<T>(T item) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));

        public void SetRecordsPerPage(int recordsPerPage) => RecordsPerPage = recordsPerPage;

        #region Fields

        public List<Field> GetFields() => Db.Fields.Select(Copy).ToList();

        public List<Field> GetFields(string recordType) => GetFields().Where(f => f.RecordType == recordType).ToList();

        public bool LockDatabase(DatabaseLock databaseLock)
        {
            locked = Db != null;
            return true;
        }

        public void UnlockDatabase() => locked = false;

        public Field CreateField(Field field, string recordType)
        {
            if (!locked)
                throw new InvalidOperationException("The database must be locked to create a field.");
            if (Db.Fields.Any(f => f.RecordType == recordType && (string.Equals(f.Name, field.Name, StringComparison.OrdinalIgnoreCase) || string.Equals(f.DisplayName, field.DisplayName, StringComparison.OrdinalIgnoreCase))))
                throw new InvalidOperationException("A field named " + field.Name + " already exists.");
            var created = Copy(field);
            created.RecordType = recordType;
            db.Fields.Add(created);
            Save();
            return Copy(created);
        }

        #endregion

        #region Contacts

        private List<Contact> Page(IEnumerable<Contact> contacts, int offset) => contacts.Skip(offset).Take(RecordsPerPage).Select(Copy).ToList();

        public List<Contact> GetContacts(int offset) => Page(Db.Contacts, offset);

        public List<Contact> GetContacts(List<FilterCriteria> criteria, int offset) => Page(Db.Contacts.Where(c => Matches(c, criteria)), offset);

        private bool Matches(Contact contact, List<FilterCriteria> criteria)
        {
            var result = true;
            for (var i = 0; i < criteria.Count; i++)
            {
                var criterion = criteria[i];
                var field = Db.Fields.FirstOrDefault(f => string.Equals(f.Name, criterion.FieldName, StringComparison.OrdinalIgnoreCase) || string.Equals(f.DisplayName, criterion.FieldName, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("Unknown field: " + criterion.FieldName);
                var value = criterion.Value ?? "";
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                var equal = string.Equals(contact.EntityRecord.GetFieldValue(field), value, StringComparison.OrdinalIgnoreCase);
                var match = criterion.Operator == Operator.IsEqualTo ? equal : !equal;
                result = i == 0 ? match : criterion.AndOr == AndOr.OR ? result || match : result && match;
            }
            return result;
        }

        public Contact GetContactByID(Guid id)
        {
            var contact = Db.Contacts.FirstOrDefault(c => c.ID == id);
            return contact == null ? null : Copy(contact);
        }

        public void UpdateContact(Guid id, Contact contact)
        {
            var index = Db.Contacts.FindIndex(c => c.ID == id);
            if (index < 0)
                throw new ArgumentException("No contact with ID " + id);
            var updated = Copy(contact);
            updated.ID = id;
            db.Contacts[index] = updated;
            Save();
        }

        #endregion

        #region Groups

        public List<Group> GetGroups() => Db.Groups.Select(Copy).ToList();

        private IEnumerable<Contact> GroupContacts(Guid groupId)
        {
            var group = Db.Groups.FirstOrDefault(g => g.ID == groupId) ?? throw new ArgumentException("No group with ID " + groupId);
            return db.Contacts.Where(c => group.ContactIDs.Contains(c.ID));
        }

        public List<Contact> GetContactsForGroup(Guid groupId) => GroupContacts(groupId).Select(Copy).ToList();

        public List<Contact> GetContactsForGroup(Guid groupId, int offset) => Page(GroupContacts(groupId), offset);

        #endregion

        #region History

        public List<Classes.HistoryType.HistoryType> GetHistoryTypes() => Db.HistoryTypes.Select(Copy).ToList();

        public Classes.HistoryType.HistoryType GetSystemHistoryTypeByID(int systemType) =>
            Copy(Db.HistoryTypes.FirstOrDefault(t => t.SystemType == systemType) ?? throw new ArgumentException("No system history type " + systemType));

        public Classes.HistoryType.HistoryType GetHistoryTypeById(SystemHistoryType systemType) => GetSystemHistoryTypeByID((int)systemType);

        public History CreateHistory(History history)
        {
            var created = Copy(history);
            if (created.ID == Guid.Empty)
                created.ID = Guid.NewGuid();
            Db.Histories.Add(created);
            Save();
            return Copy(created);
        }

        public History SaveHistory(History history) => CreateHistory(history);

        #endregion
    }
}
