/*
 * Names the database kinds the parser recognises; NotSet (zero) means unrecognised.
 */
namespace ObjectLibrary.Enumerations
{
    public enum DatabaseTypeEnum
    {
        NotSet = 0,
        Access = 1,
        SQLServer = 2,
    }
}
