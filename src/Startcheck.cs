/*
 * Seeds PlayerPrefs with default part names on the first start only, guarded by the SaveVersion4
 * key. It writes one Auto-suffixed key per part, then three numbered sets with suffixes 1, 2 and
 * 3, which SETLoad reads back into Type1, Type2 and Type3. It also stores a timestamp and two
 * zeroed counters. The marker key is written last, so once it exists, later starts skip the whole
 * block and keep whatever values have been stored since.
 */
using System;
using UnityEngine;

public class Startcheck : MonoBehaviour
{
    /// <summary>
    /// Not used.
    /// </summary>
    private int[] a;


    /// <summary>
    /// This runs once when the component starts. A missing SaveVersion4 key is the only trigger, so
    /// deleting that key resets every value below to its default on the next start.
    /// </summary>
    void Start()
    {

        //初回起動時のPlayerPrefs初期化
        if (!PlayerPrefs.HasKey("SaveVersion4"))
        {
            // Defaults for the Auto set: one key per part name, plus Wall and Center.
            PlayerPrefs.SetString("AccessorieAuto", "RibbonBigMint");
            PlayerPrefs.SetString("Accessorie2Auto", "Non");
            PlayerPrefs.SetString("BackhairAuto", "Hair02Mint");
            PlayerPrefs.SetString("BangsAuto", "Hair02Mint");
            PlayerPrefs.SetString("BangslineAuto", "Non");
            PlayerPrefs.SetString("BodyAuto", "Body07Mint");
            PlayerPrefs.SetString("FaceAuto", "Face01Mint");
            PlayerPrefs.SetString("LeftarmAuto", "Skin01White");
            PlayerPrefs.SetString("LefteyeAuto", "Mint");
            PlayerPrefs.SetString("LeftfootAuto", "Foot03Mint");
            PlayerPrefs.SetString("LeftkneeAuto", "Skin01White");
            PlayerPrefs.SetString("LeftshoulderAuto", "Non");
            PlayerPrefs.SetString("LeftitemAuto", "Non");
            PlayerPrefs.SetString("MouseAuto", "Mouse07Pink");
            PlayerPrefs.SetString("NoseAuto", "Nose10");
            PlayerPrefs.SetString("RightarmAuto", "Skin01White");
            PlayerPrefs.SetString("RighteyeAuto", "Mint");
            PlayerPrefs.SetString("RightfootAuto", "Foot03Mint");
            PlayerPrefs.SetString("RightkneeAuto", "Skin01White");
            PlayerPrefs.SetString("RightshoulderAuto", "Non");
            PlayerPrefs.SetString("RightitemAuto", "Non");
            PlayerPrefs.SetString("BackAccessorieAuto", "Non");
            PlayerPrefs.SetString("WallAuto", "StarSkyMint");
            PlayerPrefs.SetString("CenterAuto", "Skin01White");

            // First numbered set. Each key is a part name plus 1, matching the keys SETLoad reads
            // into Type1, except Wall1, which SETLoad does not read.
            PlayerPrefs.SetString("Accessorie1", "KnifeMintGreen");
            PlayerPrefs.SetString("Accessorie21", "DevilHornBluePurple");
            PlayerPrefs.SetString("Backhair1", "Non");
            PlayerPrefs.SetString("Bangs1", "Hair03Pink");
            PlayerPrefs.SetString("Bangsline1", "Non");
            PlayerPrefs.SetString("Body1", "Body02Pink");
            PlayerPrefs.SetString("Face1", "Face06Black");
            PlayerPrefs.SetString("Leftarm1", "Skin01Black");
            PlayerPrefs.SetString("Lefteye1", "Eye02MintGreen");
            PlayerPrefs.SetString("Leftfoot1", "Foot04MintGreen");
            PlayerPrefs.SetString("Leftknee1", "Skin01Black");
            PlayerPrefs.SetString("Leftshoulder1", "Shoulder02White");
            PlayerPrefs.SetString("Leftitem1", "Non");
            PlayerPrefs.SetString("Mouse1", "Mouse03Pink");
            PlayerPrefs.SetString("Nose1", "Nose03");
            PlayerPrefs.SetString("Rightarm1", "Skin01Black");
            PlayerPrefs.SetString("Righteye1", "Eye02MintGreen");
            PlayerPrefs.SetString("Rightfoot1", "Foot04MintGreen");
            PlayerPrefs.SetString("Rightknee1", "Skin01Black");
            PlayerPrefs.SetString("Rightshoulder1", "Shoulder02White");
            PlayerPrefs.SetString("Rightitem1", "Non");
            PlayerPrefs.SetString("BackAccessorie1", "DevilWingBlack");
            PlayerPrefs.SetString("Wall1", "Devil");
            PlayerPrefs.SetString("Center1", "Skin01White");

            // Second numbered set, suffix 2, read into Type2 except Wall2.
            PlayerPrefs.SetString("Accessorie2", "AngelRingPink");
            PlayerPrefs.SetString("Accessorie22", "Non");
            PlayerPrefs.SetString("Backhair2", "Hair06MintGreen");
            PlayerPrefs.SetString("Bangs2", "Hair06MintGreen");
            PlayerPrefs.SetString("Bangsline2", "Non");
            PlayerPrefs.SetString("Body2", "Body08White");
            PlayerPrefs.SetString("Face2", "Face01Pink");
            PlayerPrefs.SetString("Leftarm2", "Skin01White");
            PlayerPrefs.SetString("Lefteye2", "Eye04Pink");
            PlayerPrefs.SetString("Leftfoot2", "Foot02MintGreen");
            PlayerPrefs.SetString("Leftknee2", "Skin01White");
            PlayerPrefs.SetString("Leftshoulder2", "Shoulder07White");
            PlayerPrefs.SetString("Leftitem2", "Non");
            PlayerPrefs.SetString("Mouse2", "Mouse06Pink");
            PlayerPrefs.SetString("Nose2", "Nose10");
            PlayerPrefs.SetString("Rightarm2", "Skin01White");
            PlayerPrefs.SetString("Righteye2", "Eye04Pink");
            PlayerPrefs.SetString("Rightfoot2", "Foot02MintGreen");
            PlayerPrefs.SetString("Rightknee2", "Skin01White");
            PlayerPrefs.SetString("Rightshoulder2", "Shoulder07White");
            PlayerPrefs.SetString("Rightitem2", "Non");
            PlayerPrefs.SetString("BackAccessorie2", "AngelWingPink");
            PlayerPrefs.SetString("Wall2", "SweetYellow");
            PlayerPrefs.SetString("Center2", "Skin01Black");

            // Third numbered set, suffix 3, read into Type3 except Wall3.
            PlayerPrefs.SetString("Accessorie3", "Non");
            PlayerPrefs.SetString("Accessorie23", "Non");
            PlayerPrefs.SetString("Backhair3", "Hair04Brown");
            PlayerPrefs.SetString("Bangs3", "Hair04Brown");
            PlayerPrefs.SetString("Bangsline3", "Non");
            PlayerPrefs.SetString("Body3", "Body06BluePurple");
            PlayerPrefs.SetString("Face3", "Face02Orange");
            PlayerPrefs.SetString("Leftarm3", "Skin01White");
            PlayerPrefs.SetString("Lefteye3", "Eye01Brown");
            PlayerPrefs.SetString("Leftfoot3", "Foot07Black");
            PlayerPrefs.SetString("Leftknee3", "Skin01White");
            PlayerPrefs.SetString("Leftshoulder3", "Shoulder06BluePurple");
            PlayerPrefs.SetString("Leftitem3", "Non");
            PlayerPrefs.SetString("Mouse3", "Mouse02Pink");
            PlayerPrefs.SetString("Nose3", "Nose11");
            PlayerPrefs.SetString("Rightarm3", "Skin01White");
            PlayerPrefs.SetString("Righteye3", "Eye01Brown");
            PlayerPrefs.SetString("Rightfoot3", "Foot07Black");
            PlayerPrefs.SetString("Rightknee3", "Skin01White");
            PlayerPrefs.SetString("Rightshoulder3", "Shoulder06BluePurple");
            PlayerPrefs.SetString("Rightitem3", "Non");
            PlayerPrefs.SetString("BackAccessorie3", "Non");
            PlayerPrefs.SetString("Wall3", "CheckGreen");
            // The writes after this one store the current local time in dt1 as DateTime.ToBinary
            // text, to be read back with long.Parse and DateTime.FromBinary. They then set Count
            // and ADPoint to 0 and finally store the SaveVersion4 marker.
            PlayerPrefs.SetString("Center3", "Skin01White");


            //SETクリアの判定の初期化

            //SET生成条件用保存キー
            PlayerPrefs.SetString("dt1", DateTime.Now.ToBinary().ToString());
            //スタンプハメ生成条件用保存キー
            PlayerPrefs.SetInt("Count", 0);

            //ads用ポイント初期化
            PlayerPrefs.SetInt("ADPoint", 0);

            //バージョン設定
            PlayerPrefs.SetString("SaveVersion4", "1");

        }

    }//起動処理終了


}
