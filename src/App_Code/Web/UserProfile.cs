using System.Configuration;
using System.Web.Profile;

namespace NorriTo.Web
{
    // The profile's base class (web.config profile inherits). ProfileBase.Save() writes nothing until a
    // property is set, while the pages change the cart and favourites in place and then call Save():
    // so each property that this profile may set is set to its own value first.
    public class UserProfile : ProfileBase
    {
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                // Setting a property without AllowAnonymous on an anonymous profile throws, so
                // those are skipped.
                if (!IsAnonymous || (bool)property.Attributes["AllowAnonymous"])
                {
                    // Assigning the value to itself marks it dirty.
                    this[property.Name] = this[property.Name];
                }
            }
            base.Save();
        }
    }
}
