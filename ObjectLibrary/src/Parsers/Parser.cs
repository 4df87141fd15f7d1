/*
 * Maps a free-text database type name, ignoring case, onto DatabaseTypeEnum, and returns NotSet
 * when no alias matches.
 */
using ObjectLibrary.Enumerations;

namespace ObjectLibrary.Parsers
{
    public class Parser
    {
        public static DatabaseTypeEnum ParseDatabaseType(string databaseTypeString)
        {
            // NotSet is kept whenever the default branch runs.
            DatabaseTypeEnum ret = DatabaseTypeEnum.NotSet;

            // Check the user parameters
            switch (databaseTypeString.ToLower())
            {
                case "msaccess":
                case "microsoft access":
                case "microsoftaccess":
                case "access":
                    ret = DatabaseTypeEnum.Access;
                    break;

                // "SQL Server" lowercases to "sql server" and lands here, but "sql-server" matches
                // no alias.
                case "sql":
                case "sqlserver":
                case "sql server":
                    ret = DatabaseTypeEnum.SQLServer;
                    break;

                default:
                    break;
            } /* switch */

            return ret;
        }
    } /* class */
}
