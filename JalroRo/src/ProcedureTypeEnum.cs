/*
 * Names five procedure kinds, plus NotSet, which as the first member is the default.
 */
namespace JalroRo
{
    public enum ProcedureTypeEnum
    {
        NotSet
        , Delete
        , FetchAll
        , Find
        , Insert
        , Update

    }
}
