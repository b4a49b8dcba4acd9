// Stand-in for the Act! Web API framework's entity classes (AWAI.Framework), which cannot be had here.
// Contacts, fields, groups and history live in a local database file (see AWAIFramework).
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;

namespace AWAI.Framework.Classes
{
    public static class FieldType
    {
        public const string Character = "Character";
        public const string Memo = "Memo";
        public const string Url = "Url";
        public const string Lowercase = "Lowercase";
        public const string Uppercase = "Uppercase";
        public const string Phone = "Phone";
        public const string InitialCaps = "InitialCaps";
        public const string Email = "Email";
        public const string YesNo = "YesNo";
    }

    public static class RecordType
    {
        public const string Contact = "Contact";
    }

    public class Field
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string AliasName { get; set; }
        public string Type { get; set; }
        public int Length { get; set; }
        public string RecordType { get; set; }
        public bool AllowBlank { get; set; }
    }

    public class EntityBase
    {
        public Guid ID { get; set; }
    }

    public class EntityLinkBase
    {
        public Guid ID { get; set; }
    }

    /// <summary>The link of a history item to a contact (by ID or ContactID).</summary>
    public class ContactLink : EntityLinkBase
    {
        public Guid ContactID { get; set; }
    }

    public class TimedLinkedEntityBase : EntityBase
    {
        public DateTimeOffset StartTime { get; set; }
        public DateTimeOffset EndTime { get; set; }
        public string Details { get; set; }
    }

    public class History : TimedLinkedEntityBase
    {
        public int HistoryTypeID { get; set; }
        public List<ContactLink> Contacts { get; set; } = new List<ContactLink>();
        public string Regarding { get; set; }
    }

    /// <summary>Reads a contact's fields as text.</summary>
    public class EntityRecord
    {
        private readonly Contact contact;

        public EntityRecord(Contact contact)
        {
            this.contact = contact;
        }

        public string GetFieldValue(Field field) => contact[field]?.ToString() ?? "";
    }

    public class Contact : EntityBase
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public Dictionary<string, object> CustomFields { get; set; } = new Dictionary<string, object>();

        [JsonIgnore]
        public string FullName => (FirstName + " " + LastName).Trim();

        [JsonIgnore]
        public EntityRecord EntityRecord => new EntityRecord(this);

        [JsonIgnore]
        public object RecordManager { get; set; }

        /// <summary>A built-in field reads or writes its property; a custom field its entry in CustomFields.</summary>
        [JsonIgnore]
        public object this[Field field]
        {
            get
            {
                var property = BuiltIn(field);
                if (property != null)
                    return property.GetValue(this);
                return CustomFields.TryGetValue(field.Name, out var value) ? value : null;
            }
            set
            {
                var property = BuiltIn(field);
                if (property != null)
                    property.SetValue(this, property.PropertyType == typeof(Guid) ? Guid.Parse(value.ToString()) : value?.ToString());
                else
                    CustomFields[field.Name] = value;
            }
        }

        private static PropertyInfo BuiltIn(Field field)
        {
            var property = typeof(Contact).GetProperty(field.Name, BindingFlags.Public | BindingFlags.Instance);
            return property != null && property.CanWrite && property.GetIndexParameters().Length == 0 && property.Name != nameof(CustomFields) ? property : null;
        }

        public override bool Equals(object obj) => obj is Contact other && other.ID == ID;

        public override int GetHashCode() => ID.GetHashCode();

        public override string ToString() => FullName;
    }
}

namespace AWAI.Framework.Classes.Groups
{
    public class Group
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public List<Guid> ContactIDs { get; set; } = new List<Guid>();

        [JsonIgnore]
        public Guid RecordId => ID;

        public override string ToString() => Name;
    }
}

namespace AWAI.Framework.Classes.HistoryType
{
    /// <summary>The history types that the system itself records.</summary>
    public enum SystemHistoryType
    {
        StatusChange = 1,
        EmailSent = 16
    }

    public class HistoryType
    {
        public int ID { get; set; }
        public string Name { get; set; }

        /// <summary>The system history type this type stands for, if any.</summary>
        public int? SystemType { get; set; }

        public override string ToString() => Name;
    }
}

namespace AWAI.Framework.Classes.Database
{
    public class DatabaseLock
    {
        public string Reason { get; set; }
        public int Timeout { get; set; }

        public static DatabaseLock GetGenericLockObject(string reason, int timeout) => new DatabaseLock { Reason = reason, Timeout = timeout };
    }
}

namespace AWAI.Framework.Filtering
{
    public enum Operator { IsEqualTo, IsNotEqualTo }

    public enum AndOr { AND, OR }

    public class FieldSelection
    {
        public FieldSelection(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    /// <summary>One condition on a field (by name or display name); JoinOperator joins it to the conditions before it.</summary>
    public class FilterCriteria
    {
        public string FieldName { get; set; }
        public Operator Operator { get; set; }
        public string Value { get; set; }
        public AndOr AndOr { get; set; }

        public string FieldToFilterOn { get => FieldName; set => FieldName = value; }
        public Operator Condition { get => Operator; set => Operator = value; }
        public AndOr JoinOperator { get => AndOr; set => AndOr = value; }
    }
}
