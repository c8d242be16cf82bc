namespace Option
{
    /// <summary>
    /// Where an arrow key leaves the focus: inside the tab, or on to the next tab.
    /// </summary>
    public enum NavigationResult
    {
        InTab,
        NextTab
    }
}
