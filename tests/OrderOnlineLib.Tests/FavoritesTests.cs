/*
 * Saves favorites under template 2 with two items and template 3 with one, then reads both back.
 * The counts show that template 2 keeps its two items after template 3 is saved, so each template
 * has its own list.
 */
using System.Collections.Generic;
using OO4Service;
using Xunit;

namespace OrderOnlineLib.Tests
{
    public class FavoritesTests
    {
        [Fact]
        public void SavedFavoritesComeBackPerTemplate()
        {
            Company.Init();
            var svc = new OrderOnlineService();
            var saved = svc.SaveFavorites(new SaveFavoritesRequest { favoritesTemplate = 2, FavoritesItems = new List<FavoritesItem> { new FavoritesItem(), new FavoritesItem() } });
            Assert.True(saved.FileSavedSuccesfully);
            svc.SaveFavorites(new SaveFavoritesRequest { favoritesTemplate = 3, FavoritesItems = new List<FavoritesItem> { new FavoritesItem() } });

            var got = svc.GetFavorites(new GetFavoritesRequest { favoritesTemplate = 2 });

            Assert.Equal(2, got.templateNr);
            Assert.Equal(2, got.FavoriteItems.Count);
            Assert.Single(svc.GetFavorites(new GetFavoritesRequest { favoritesTemplate = 3 }).FavoriteItems);
        }
    }
}
