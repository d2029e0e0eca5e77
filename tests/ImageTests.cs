/*
 * Loads banner and promo images from local file URLs holding a small PNG. It checks the loaded
 * sizes and what a failed fetch leaves behind. URLs point into the test's own data folder, and one
 * frame lets the loads finish.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ImageTests : GameTest
{
    /// <summary>
    /// A PNG file header for a 3 by 2 image; the stand-in reads only the header.
    /// </summary>
    string WritePng(string name)
    {
        byte[] png = Convert.FromHexString("89504E470D0A1A0A0000000D49484452000000030000000208060000004E");
        string path = Path.Combine(dataPath, name);
        File.WriteAllBytes(path, png);
        return "file://" + path;
    }

    [Fact]
    public void BannerImagesLoadAndAFailedFetchLeavesTheSprite()
    {
        Launch();
        string image = WritePng("banner.png");
        Globals.BannerList.ForEach(banner => banner.imageURL = image);
        // The second banner points at a file never written, so its fetch fails.
        Globals.BannerList[1].imageURL = "file://" + Path.Combine(dataPath, "missing.png");
        Globals.BannerCrossList.ForEach(banner => banner.imageURL = image);
        Globals.ResultsBannerList.ForEach(banner => banner.imageURL = image);
        // The second results banner shares that missing file.
        Globals.ResultsBannerList[1].imageURL = Globals.BannerList[1].imageURL;
        Globals.ResultsBanners.ForEach(banner => banner.ImageURL = image);
        ServerController server = Find<ServerController>("ServerController");

        server.SetBanners();
        server.GetBannersFromServer();
        session.Frame();

        Assert.Equal(3f, Globals.serverImages[0].sprite.rect.width);
        Assert.Equal(2, Globals.serverImages[0].sprite.texture.height);
        // The failed banner keeps a null sprite, and bannersLoaded still reaches 4.
        Assert.Null(Globals.serverImages[1].sprite);
        Assert.Equal(4, Globals.bannersLoaded);
        Assert.All(Globals.serverCrossImages, cross => Assert.NotNull(cross.sprite));
        // Each results image keeps its banner's place; a failed one leaves its place empty.
        Assert.Equal(Globals.ResultsBannerList.Count, Globals.serverResultsImages.Count);
        Assert.Null(Globals.serverResultsImages[1]);
        Assert.NotNull(Globals.serverResultsImages[4]);
        // ResultsBanners holds five entries, each with an image 3 wide.
        Assert.Equal(5, Globals.ResultsBanners.Count);
        Assert.All(Globals.ResultsBanners, banner => Assert.Equal(3, banner.BannerImage.width));
    }

    [Fact]
    public void PromoImageIsCachedThenReadBack()
    {
        Launch();
        ServerController server = Find<ServerController>("ServerController");
        var promo = new GlobalVars.SwitchyPromo { PromoImageURL = WritePng("promo.png") };
        // With true, the coroutine fetches the URL and writes a byte copy to Promo2.png, named
        // from the index 2.
        server.StartCoroutine(promo.SavePromoImageToFile(true, 2));
        session.Frame();
        Assert.True(promo.PromoIsLoaded);
        string cached = Path.Combine(dataPath, "Promo2.png");
        Assert.Equal(File.ReadAllBytes(Path.Combine(dataPath, "promo.png")), File.ReadAllBytes(cached));

        var again = new GlobalVars.SwitchyPromo { PromoImageURL = "file://" + Path.Combine(dataPath, "gone.png") };
        server.StartCoroutine(again.SavePromoImageToFile(true, 2));
        session.Frame();
        // The fetch from a missing file leaves PromoImage null. With false, the cached Promo2.png
        // is read instead, which gives width 3 although its own URL is gone.
        Assert.Null(again.PromoImage);
        server.StartCoroutine(again.SavePromoImageToFile(false, 2));
        session.Frame();
        Assert.Equal(3, again.PromoImage.width);
    }
}
