/*
 * A three-state flag read from data-operation results, where only True means success.
 */
namespace RADStudioApplicationLogicComponent.DataBridge
{
    public enum NullableBooleanEnum
    {
        False,
        True,
        Null
    }
}
