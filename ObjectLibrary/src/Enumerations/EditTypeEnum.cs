namespace ObjectLibrary.Enumerations
{
    /// <summary>
    /// What an editor is doing with its object; ViewMode is the default.
    /// </summary>
    public enum EditTypeEnum
    {
        ViewMode = 0,
        Add = 1,
        Edit = 2
    }
}
