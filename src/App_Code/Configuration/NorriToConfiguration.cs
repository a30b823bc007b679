/*
 * Gives the connection string named NorriTo from the application's configuration, read again on
 * each access.
 */
using System.Configuration;

namespace NorriTo.Configuration
{
    public static class NorriToConfiguration
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["NorriTo"].ConnectionString; }
        }
    }
}
