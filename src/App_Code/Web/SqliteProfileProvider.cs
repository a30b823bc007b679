/*
 * A profile provider that stores each property as one row of user name, property name and
 * serialized value. Reading runs one query per requested property and hands the stored value back
 * for the profile system to deserialize. Writing upserts only the properties marked dirty, which
 * is why UserProfile re-sets its values before saving. The management members throw
 * NotSupportedException.
 */
using System;
using System.Configuration;
using System.Web.Profile;
using NorriTo.BLL;

namespace NorriTo.Web
{
    // Keeps each profile's property values (anonymous and signed-in) in the Profile table.
    public class SqliteProfileProvider : ProfileProvider
    {
        public override string ApplicationName { get; set; }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            // Rows are keyed by the context's user name plus the property name, for anonymous and
            // signed-in profiles alike.
            string userName = (string)context["UserName"];
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                object stored = SqlHelper.Scalar("SELECT Value FROM Profile WHERE UserName = @p0 AND Name = @p1", userName, property.Name);
                // A property with no row keeps its default; otherwise the stored value is handed
                // over as serialized data.
                if (stored != null)
                {
                    value.SerializedValue = stored;
                    // Marking the value as not yet deserialized makes the profile system
                    // deserialize SerializedValue on first access.
                    value.Deserialized = false;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            string userName = (string)context["UserName"];
            foreach (SettingsPropertyValue value in values)
            {
                // Unchanged properties are skipped, so values that were only read during the
                // request are not written back.
                if (value.IsDirty)
                {
                    // The values follow the table's column order of user name, property name and
                    // value; Scalar is used only to run the statement.
                    SqlHelper.Scalar("INSERT OR REPLACE INTO Profile VALUES (@p0, @p1, @p2)", userName, value.Name, value.SerializedValue);
                }
            }
        }

        // profile management: not used by the site
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
