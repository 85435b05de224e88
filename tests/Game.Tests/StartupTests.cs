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
    public void J1_FirstLaunchSeedsDefaultsAndALaterStartLeavesSavedValuesAlone()
    {
        Launch();
        Assert.Equal(StartupScene.Main, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal("RibbonBigMint", PlayerPrefs.GetString("AccessorieAuto"));
        Assert.Equal("Devil", PlayerPrefs.GetString("Wall1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ADPoint"));

        PlayerPrefs.SetString("AccessorieAuto", "KnifeMintGreen");
        PlayerPrefs.SetInt("ADPoint", 2);
        Restart();
        Launch();
        Assert.Equal("KnifeMintGreen", PlayerPrefs.GetString("AccessorieAuto"));
        Assert.Equal(2, PlayerPrefs.GetInt("ADPoint"));
        NoErrors();
    }

    [Fact]
    public void J4_TheSavedOutfitReachesThePartObjectsAndTheMarkers()
    {
        Launch();
        PlayerPrefs.SetString("BodyAuto", "Body02Pink");
        Restart();
        Launch();
        var body = GameObject.Find("Tiyoko").transform.Find("Body").GetComponent<SVGImporter.SVGRenderer>();
        Assert.Equal("SVG/BodyBody02Pink", body.vectorGraphics.name);
        var canvas = Object.FindObjectOfType<Autostartload>().DressUpCanvas;
        Assert.False(canvas.activeSelf);
        Assert.Equal("Body02Pink", canvas.GetComponent<SelectionMove>().BodyType);
        NoErrors();
    }
}
