/*
 * Reads and writes a contact's fields by name. Each name resolves first to a public instance
 * property of the contact type, found by case-insensitive reflection, and otherwise to an entry in
 * the contact's custom-field dictionary. SetContactField and GetContactFieldValue derive the name
 * the same way: if the field name contains one looked-up resource text, that text is removed, and
 * if the rest ends with a second looked-up text, seven trailing characters are cut. Values written
 * to properties are converted to the property's type, while custom-field values are formatted by
 * field type. The small helpers cast their object arguments to string, field and reflection types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ContactMerge
{
    internal class ContactFieldAccessor
    {
        /// <summary>
        /// Returns value.ToString() for the eight field types listed here and keeps a null value as
        /// null; any other field type passes the value through unchanged. Matching goes through
        /// TextEquals, so it is exact and case-sensitive.
        /// </summary>
        internal static object FormatValueForType(object fieldType, object value)
        {
            if (TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Character) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Memo) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Url) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Lowercase) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Uppercase)
                || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Phone) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.InitialCaps) || TextEquals(fieldType, AWAI.Framework.Classes.FieldType.Email))
            {
                if (value == null)
                    return null;
                else
                    return value.ToString();
            }
            return value;
        }
        internal static void SetContactField(object contact, object field, object value)
        {
            string propertyName;
            PropertyInfo property;
            propertyName = "";
            // This name derivation is repeated in GetContactFieldValue, and the two must stay
            // identical so that a value written here is read back under the same name.
            if (StringContains(GetFieldName(field), GetLookupText(16338)))
            {
                propertyName = (string)ReplaceText(GetFieldName(field), GetLookupText(16338), "");
                // Drops the last seven characters of the already-stripped name; the looked-up
                // suffix is tested but not itself used for the length.
                if (EndsWithText(propertyName, GetLookupText(16368)))
                    propertyName = (string)SubstringText(propertyName, 0, GetTextLength(propertyName) - 7);
            }
            else
            {
                propertyName = (string)(GetFieldName(field));
            }
            // Case-insensitive lookup, so a derived name in any casing matches the declared
            // property; a null result sends the value to the custom-field dictionary instead.
            property = typeof(AWAI.Framework.Classes.Contact).GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                // Convert.ChangeType turns the value into the property's type, for example the
                // string "5" into an int. It throws if the value cannot be converted, and a null
                // value only converts for reference types.
                SetPropertyValue(property, contact, ConvertValue(value, GetPropertyType(property)));
                return;
            }
            // An existing custom key is overwritten with the formatted value, otherwise the key is
            // added; here the key is looked up as given, while reads compare lower-cased keys.
            if (((System.Collections.Generic.Dictionary<string, object>)(((AWAI.Framework.Classes.Contact)contact).CustomFields)).Keys.Contains(propertyName))
                ((System.Collections.Generic.Dictionary<string, object>)(((AWAI.Framework.Classes.Contact)contact).CustomFields))[propertyName] = FormatFieldValue(GetFieldType(field), value);
            else
                ((System.Collections.Generic.Dictionary<string, object>)(((AWAI.Framework.Classes.Contact)contact).CustomFields)).Add(propertyName, FormatFieldValue(GetFieldType(field), value));
        }
        /// <summary>
        /// Returns the field's current value as text, or an empty string when the value is null or
        /// no property or custom key matches, so a missing field reads the same as an empty one.
        /// </summary>
        internal static string GetContactFieldValue(object contact, object field)
        {
            string propertyName;
            PropertyInfo property;
            object value;
            propertyName = "";
            if (StringContains(GetFieldName(field), GetLookupText(16338)))
            {
                propertyName = (string)ReplaceText(GetFieldName(field), GetLookupText(16338), "");
                if (EndsWithText(propertyName, GetLookupText(16368)))
                    propertyName = (string)SubstringText(propertyName, 0, GetTextLength(propertyName) - 7);
            }
            else
            {
                propertyName = (string)(GetFieldName(field));
            }
            property = typeof(AWAI.Framework.Classes.Contact).GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                value = GetPropertyValue(property, contact);
                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
            // Scans every custom key and lower-cases both sides, so the first key equal in any
            // casing is returned.
            foreach (string key in ((System.Collections.Generic.Dictionary<string, object>)(((AWAI.Framework.Classes.Contact)contact).CustomFields)).Keys)
            {
                if (TextEquals(ToLowerText(key), ToLowerText(propertyName)))
                {
                    object customValue = ((System.Collections.Generic.Dictionary<string, object>)(((AWAI.Framework.Classes.Contact)contact).CustomFields))[key];
                    if (customValue != null)
                        return customValue.ToString();
                    else
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Casts both arguments to string and compares them with ordinal ==, so two nulls count as
        /// equal.
        /// </summary>
        internal static bool TextEquals(object left, object right)
        {
            return (((string)left) == ((string)right));
        }

        internal static object GetFieldName(object field)
        {
            return ((AWAI.Framework.Classes.Field)field).Name;
        }

        internal static object GetLookupText(int index)
        {
            return StringTable.StringResources.GetString(index);
        }

        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object SubstringText(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static Type GetPropertyType(object property)
        {
            return ((PropertyInfo)property).PropertyType;
        }

        internal static object ConvertValue(object value, Type conversionType)
        {
            return Convert.ChangeType(value, conversionType);
        }

        internal static void SetPropertyValue(object property, object target, object value)
        {
            ((PropertyInfo)property).SetValue(target, value);
        }

        internal static object GetFieldType(object field)
        {
            return ((AWAI.Framework.Classes.Field)field).Type;
        }

        /// <summary>
        /// Only SetContactField's custom-field branch calls this; property values go through
        /// ConvertValue instead.
        /// </summary>
        internal static object FormatFieldValue(object fieldType, object value)
        {
            return FormatValueForType(fieldType, value);
        }

        internal static object GetPropertyValue(object property, object target)
        {
            return ((PropertyInfo)property).GetValue(target);
        }

        /// <summary>
        /// ToLower uses the current culture, so the custom-key match in GetContactFieldValue
        /// depends on it.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
    }
}
