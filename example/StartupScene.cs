// The host's part for the game's start-up, as the engine and the scenes would do it: the splash
// scene (TitleSplash, GameSpeed) and the objects of the main scene that the start-up runs through
// (Startcheck, the main camera and its canvas, the chick's part objects, Autostartload, the
// dress-up canvas with SelectionMove).
using UnityEngine;

public static class StartupScene
{
    public const string Splash = "Splash", Main = "Dress up generator -11-";

    /// <summary>The chick's parts, in the order Autostartload sends them.</summary>
    public static readonly string[] Parts =
    {
        "Accessorie", "Accessorie2", "BackAccessorie", "Backhair", "Bangs", "Bangsline", "Body", "Face",
        "Leftarm", "Lefteye", "Leftfoot", "Leftknee", "Leftshoulder", "Leftitem", "Mouse", "Nose",
        "Rightarm", "Righteye", "Rightfoot", "Rightknee", "Rightshoulder", "Rightitem", "Wall", "Center"
    };

    public static void Register()
    {
        EngineHost.RegisterScene(Splash, () =>
        {
            new GameObject("Splash", typeof(TitleSplash), typeof(GameSpeed)).GetComponent<GameSpeed>().speed_ON = true;
        });
        EngineHost.RegisterScene(Main, BuildMain);
    }

    static void BuildMain()
    {
        var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        new GameObject("Canvas", typeof(Canvas), typeof(MainCameraSet));
        new GameObject("Startcheck", typeof(Startcheck));

        var tiyoko = new GameObject("Tiyoko");
        var load = new GameObject("Autostartload").AddComponent<Autostartload>();
        load.Tiyoko = tiyoko;
        foreach (var part in Parts)
        {
            var obj = new GameObject(part, typeof(SVGImporter.SVGRenderer), typeof(changeWorkSave));
            obj.transform.SetParent(tiyoko.transform);
            obj.GetComponent<changeWorkSave>().parts = part;
            typeof(Autostartload).GetField("obj" + part).SetValue(load, obj);
        }
        load.DressUpCanvas = new GameObject("DressUpCanvas", typeof(SelectionMove));
        load.SET = new GameObject("SET");
        load.SETUpview = new GameObject("SETUpview");
    }

    /// <summary>What the chick shows: each part's loaded asset name.</summary>
    public static string Describe()
    {
        var tiyoko = GameObject.Find("Tiyoko").transform;
        var lines = new System.Text.StringBuilder();
        foreach (var part in Parts)
        {
            var svg = tiyoko.Find(part).GetComponent<SVGImporter.SVGRenderer>().vectorGraphics;
            lines.AppendLine(part + ": " + (svg == null ? "(none)" : svg.name));
        }
        return lines.ToString();
    }
}
