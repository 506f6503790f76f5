/*
 * Favorites templates numbered from 1; zero matches no member.
 */
namespace OO4Service
{
    public enum OrderFavoritesTemplate
    {
        Favorites = 1,
        Topp5 = 2,
        Toppa5 = 3,
    }
}
