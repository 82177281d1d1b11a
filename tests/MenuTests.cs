/*
 * Checks the menu scripts one at a time against the in-memory save: each test makes only the
 * objects a script needs, sends it the call Unity would, and asserts the save keys, positions,
 * active states or loaded level that result. The Level base constructor clears the save, the
 * level, the time scale and input first, so tests share no state and each sets its own money and
 * prices.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
    /// <summary>
    /// Counts Refresh calls, standing in for a UI panel under the root.
    /// </summary>
    public class Refreshed : MonoBehaviour
    {
        public int count;
        public void Refresh() { count++; }
    }

    [Fact]
    public void FirstStartWritesDefaultsAndKeepsSavedProgress()
    {
        // Saved progress that the first start must leave as it is.
        PlayerPrefs.SetInt("Money", 700);
        PlayerPrefs.SetInt("Bought3", 1);
        Make<PPMGMT>("Menu").gameObject.SendMessage("Start");
        Assert.Equal(700, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bought3"));
        Assert.Equal(1, PlayerPrefs.GetInt("Selected"));
        Assert.Equal(1, PlayerPrefs.GetInt("TracksUnlocked"));
        // HasKey matters here, since GetInt also returns 0 for a key never written.
        foreach (string key in new[] { "Bought2", "Bought4", "Bought5", "Bought6", "ToBuy", "tbPrice" })
            Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
    }

    [Fact]
    public void ScreenKeptAwake()
    {
        Make<neversleep>("Menu").gameObject.SendMessage("Start");
        // -1 is SleepTimeout.NeverSleep.
        Assert.Equal(-1, Screen.sleepTimeout);
    }

    [Fact]
    public void SplashLeadsToMenu()
    {
        Make<btnSplash>("Splash").gameObject.SendMessage("OnClick");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MenuUiOutlivesLevelLoadAndIsRefreshed()
    {
        UIRoot root = Make<UIRoot>("UI Root");
        Refreshed panel = Make<Refreshed>("Panel", parent: root.gameObject);
        SceneStart start = Make<SceneStart>("Scene start");
        start.UIVar = root.gameObject;
        // One Refresh reaches the panel under the root.
        start.gameObject.SendMessage("Awake");
        Assert.Equal(1, panel.count);
        // Only objects whose root is marked kept survive the load, so the root stays and the
        // SceneStart object goes.
        Application.LoadLevel(2);
        Assert.Contains(root.gameObject, GameObject.loaded);
        Assert.DoesNotContain(start.gameObject, GameObject.loaded);
    }

    [Fact]
    public void GarageShowsSelectedCarTurning()
    {
        PlayerPrefs.SetInt("Selected", 2);
        // With deltaTime 1, one Update turns a car by its full per-second amount.
        Time.deltaTime = 1;
        GarageSelected car1 = Make<GarageSelected>("Car 1"), car2 = Make<GarageSelected>("Car 2");
        car1.ThisCar = 1;
        car2.ThisCar = 2;
        car1.gameObject.SendMessage("Update");
        car2.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(-9.5f, 0.22f, 15.1f), car2.transform.localPosition);
        // An unselected car is moved to 1000 on every axis.
        Assert.Equal(new Vector3(1000, 1000, 1000), car1.transform.localPosition);
        // Car 1 has still turned 10° about y: a quaternion's y holds the sine of half the angle,
        // sin(5°).
        Assert.Equal(Math.Sin(5 * Math.PI / 180), car1.transform.localRotation.y, 5);
    }

    [Fact]
    public void MarkerMovesToSelectedSlotOnly()
    {
        pctSelect marker = Make<pctSelect>("Marker");
        PlayerPrefs.SetInt("Selected", 6);
        marker.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(245, -390, 0), marker.transform.localPosition);
        // 7 is no slot, so the marker stays at slot 6's place.
        PlayerPrefs.SetInt("Selected", 7);
        marker.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(245, -390, 0), marker.transform.localPosition);
    }

    static btnShop Shop(int carNo, int price, GameObject dialog)
    {
        btnShop shop = Make<btnShop>("Shop " + carNo);
        shop.carNo = carNo;
        shop.carPrice = price;
        shop.panel2 = dialog;
        return shop;
    }

    [Fact]
    public void ShopSelectsBoughtCar()
    {
        PlayerPrefs.SetInt("Bought4", 1);
        // A car already bought is just selected on click.
        Shop(4, 900, new GameObject("Dialog") { active = false }).gameObject.SendMessage("OnClick");
        Assert.Equal(4, PlayerPrefs.GetInt("Selected"));
    }

    [Fact]
    public void ShopOffersOnlyAffordableCars()
    {
        PlayerPrefs.SetInt("Money", 500);
        GameObject dialog = new GameObject("Dialog") { active = false };
        // 800 is more than the 500 held: the dialog stays hidden and ToBuy is not written.
        Shop(3, 800, dialog).gameObject.SendMessage("OnClick");
        Assert.False(dialog.active);
        Assert.Equal(0, PlayerPrefs.GetInt("ToBuy"));
        // A price equal to the money is affordable: the dialog opens and records the car and price
        // for Yes.
        Shop(2, 500, dialog).gameObject.SendMessage("OnClick");
        Assert.True(dialog.active);
        Assert.Equal(2, PlayerPrefs.GetInt("ToBuy"));
        Assert.Equal(500, PlayerPrefs.GetInt("tbPrice"));
    }

    [Fact]
    public void YesBuysSelectsAndHidesPriceTag()
    {
        PlayerPrefs.SetInt("Money", 1200);
        GameObject shopPanel = new GameObject("Shop panel"), dialog = new GameObject("Dialog") { active = false };
        btnYes yes = Make<btnYes>("Yes", parent: dialog);
        yes.panel1 = shopPanel;
        yes.panel2 = dialog;
        pctMoney tag = Make<pctMoney>("Price 3");
        tag.CarNumber = 3;
        tag.ThisObject = tag.gameObject;
        // The shop button records car 3 and price 1000, which Yes reads back as ToBuy and tbPrice.
        Shop(3, 1000, dialog).gameObject.SendMessage("OnClick");
        yes.gameObject.SendMessage("OnClick");
        tag.gameObject.SendMessage("Update");
        // 1200 - 1000 = 200.
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bought3"));
        Assert.Equal(3, PlayerPrefs.GetInt("Selected"));
        Assert.False(dialog.active);
        // The tag hides on its next Update once its car is bought.
        Assert.False(tag.gameObject.active);
    }

    [Fact]
    public void NoClosesDialogWithoutBuying()
    {
        PlayerPrefs.SetInt("Money", 1200);
        GameObject shopPanel = new GameObject("Shop panel"), dialog = new GameObject("Dialog") { active = false };
        btnNo no = Make<btnNo>("No", parent: dialog);
        no.panel1 = shopPanel;
        no.panel2 = dialog;
        Shop(3, 1000, dialog).gameObject.SendMessage("OnClick");
        no.gameObject.SendMessage("OnClick");
        Assert.False(dialog.active);
        Assert.Equal(1200, PlayerPrefs.GetInt("Money"));
        // No leaves the money and Bought3 untouched.
        Assert.Equal(0, PlayerPrefs.GetInt("Bought3"));
    }

    [Fact]
    public void TrackButtonsShowLoadingAndLoadTheirLevel()
    {
        GameObject loading = new GameObject("Loading"), tracks = new GameObject("Tracks");
        Track1 one = Make<Track1>("Track 1");
        Track2 two = Make<Track2>("Track 2");
        Track3 three = Make<Track3>("Track 3");
        one.loadPanel = two.loadPanel = three.loadPanel = loading;
        one.thisPanel = two.thisPanel = three.thisPanel = tracks;
        // Tracks 1 to 3 load levels 2 to 4; the panels are reset before each click.
        foreach ((Component button, int level) in new (Component, int)[] { (one, 2), (two, 3), (three, 4) })
        {
            loading.active = false;
            tracks.active = true;
            button.gameObject.SendMessage("OnClick");
            Assert.Equal(level, Application.loadedLevel);
            Assert.True(loading.active);
            Assert.False(tracks.active);
        }
    }

    [Fact]
    public void StoreLinksOpenTheirOwnUrls()
    {
        // OpenURL writes the link to the console, so the console is captured; the finally restores
        // it even if a click throws.
        StringWriter opened = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(opened);
        try
        {
            Make<GooglePlay>("Google Play").gameObject.SendMessage("OnClick");
            Make<btnGoogle>("Rate").gameObject.SendMessage("OnClick");
            Make<MoreGames>("More games").gameObject.SendMessage("OnClick");
        }
        finally
        {
            Console.SetOut(console);
        }
        string[] urls = opened.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        // Three lines, each a different URL with a scheme.
        Assert.Equal(3, urls.Distinct().Count(url => url.Contains("://")));
    }
}
