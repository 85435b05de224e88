/*
 * Starts the game from the Splash scene and checks what a start writes to and reads from
 * PlayerPrefs. Launch registers the startup scenes, loads Splash, and advances 4 s plus three
 * frames, after which Main is expected to be active. One test checks the defaults seeded on a
 * first start and that values changed before Restart survive the next launch. The other checks
 * that an outfit picked through TypeChange is shown on the next start.
 */
using UnityEngine;
using Xunit;

public class StartupTests : World
{
    static void Launch()
    {
        StartupScene.Register();
        EngineHost.LoadScene(StartupScene.Splash);
        EngineHost.Run(4f);
        EngineHost.Frames(3);
    }

    [Fact]
    public void FirstLaunchSeedsDefaultsAndALaterStartLeavesSavedValuesAlone()
    {
        Launch();
        Assert.Equal(StartupScene.Main, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // First-start defaults: accessory RibbonBigMint, wall Devil and an ADPoint of 0.
        Assert.Equal("RibbonBigMint", PlayerPrefs.GetString("AccessorieAuto"));
        Assert.Equal("Devil", PlayerPrefs.GetString("Wall1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ADPoint"));

        // These changed values must not be overwritten by the defaults on the second launch.
        PlayerPrefs.SetString("AccessorieAuto", "KnifeMintGreen");
        PlayerPrefs.SetInt("ADPoint", 2);
        Restart();
        Launch();
        Assert.Equal("KnifeMintGreen", PlayerPrefs.GetString("AccessorieAuto"));
        Assert.Equal(2, PlayerPrefs.GetInt("ADPoint"));
        NoErrors();
    }

    [Fact]
    public void AnOutfitChosenThroughTypeChangeIsShownOnTheNextStartAndTheMarkersFollowIt()
    {
        Launch();
        var parts = GameObject.Find("Tiyoko").transform;
        var canvas = Object.FindObjectOfType<Autostartload>().DressUpCanvas;
        GameObject card = null;
        EngineHost.Build(() =>
        {
            Camera.main.gameObject.AddComponent<UnityStandardAssets.ImageEffects.MotionBlur>();
            canvas.SetActive(true);
            canvas.GetComponent<SelectionMove>().ObjPrefabs = new GameObject[0];
            var item = new GameObject("Card").AddComponent<TypeChange>();
            item.Parts = "Bangs";
            item.Type = "Bangs03";
            item.Color = new[] { "Brown" };
            // Bangs and Backhair are the parts under the loaded Tiyoko, and the card changes both
            // of them.
            item.Bangs = parts.Find("Bangs").gameObject;
            item.Backhair = parts.Find("Backhair").gameObject;
            item.objmaincamera = Camera.main.gameObject;
            item.DressUpCanvas = canvas;
            item.ShinyStar = new GameObject("ShinyStar");
            card = item.gameObject;
        });
        // Partschange is sent as a message, and 15 frames let it finish before Restart.
        card.SendMessage("Partschange");
        EngineHost.Frames(15);
        Restart();
        Launch();
        parts = GameObject.Find("Tiyoko").transform;
        // The graphic name is "SVG/" + part + Type + Color, e.g. "SVG/" + "Bangs" + "Bangs03" +
        // "Brown". The back hair gets the same Bangs03Brown style.
        Assert.Equal("SVG/BangsBangs03Brown", parts.Find("Bangs").GetComponent<SVGImporter.SVGRenderer>().vectorGraphics.name);
        Assert.Equal("SVG/BackhairBangs03Brown", parts.Find("Backhair").GetComponent<SVGImporter.SVGRenderer>().vectorGraphics.name);
        canvas = Object.FindObjectOfType<Autostartload>().DressUpCanvas;
        // On the new start the dress-up canvas is closed, and SelectionMove holds the combined
        // type Bangs03Brown for both parts.
        Assert.False(canvas.activeSelf);
        Assert.Equal("Bangs03Brown", canvas.GetComponent<SelectionMove>().BangsType);
        Assert.Equal("Bangs03Brown", canvas.GetComponent<SelectionMove>().BackhairType);
        NoErrors();
    }
}
