/*
 * Names the ignore modes; NotSet, as the first member, is the default value.
 */
namespace JalroRo
{
    public enum IgnoreTypeEnum
    {
        NotSet
        , IgnoreOnInsert
        , IgnoreOnUpdate
        , IgnoreOnBoth

    }
}
