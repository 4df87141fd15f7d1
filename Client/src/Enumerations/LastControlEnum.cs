namespace Client.Enumerations
{
    /// <summary>
    /// The screen of the main window; stored in Login.LastControl so the window reopens on it.
    /// </summary>
    public enum LastControlEnum
    {
        Tasks = 0,
        Users = 1,
        Projects = 2
    }
}
