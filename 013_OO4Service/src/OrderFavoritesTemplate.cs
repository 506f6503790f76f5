namespace OO4Service
{
    /// <summary>
    /// The explicit values start at 1, so an unset value of 0 matches no template.
    /// </summary>
    public enum OrderFavoritesTemplate
    {
        DefaultTemplate = 1,
        Paper1 = 2,
        Paper2 = 3,
    }
}
