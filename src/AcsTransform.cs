/*
 * Sends a size or rotation command to one of three accessory objects. acschange stores the
 * selected accessory name in acs, work holds the command, and Trans sends the matching message to
 * that accessory. If work or acs matches none of the listed strings, Trans sends nothing.
 */
using UnityEngine;

public class AcsTransform : MonoBehaviour
{
	public GameObject MintRibbon;   //ミントリボン
	public GameObject SweetRibbon;  //スイートリボン
	public GameObject BShadow;      //バーンシャドー

	public string work;             //ボタンから送られてくる値
	public string acs;              //グリッドから送られてくる値

	/// <summary>
	/// This only records the selection, so it must run before Trans for the new accessory to be the
	/// one affected.
	/// </summary>
	public void acschange(string acsed)   
	{
		acs = acsed;
	}

	//アイテムの大きさを制御する
	public void Trans()
	{
		// work picks the message and acs picks the receiver; for example, work "Big" with acs
		// "BShadow" sends ScaleUp to BShadow.
		if(work == "Big")    //大
		{
			if(acs == "MintRibbon")
			{
				MintRibbon.SendMessage("ScaleUp");
			}
			else if(acs == "SweetRibbon")
			{
				SweetRibbon.SendMessage("ScaleUp");
			}
			else if(acs == "BShadow")
			{
				BShadow.SendMessage("ScaleUp");
			}
		}
		else if(work == "Small")   //小
		{
			if(acs == "MintRibbon")
			{
				MintRibbon.SendMessage("ScaleDown");
			}
			else if(acs == "SweetRibbon")
			{
				SweetRibbon.SendMessage("ScaleDown");
			}
			else if(acs == "BShadow")
			{
				BShadow.SendMessage("ScaleDown");
			}
		}
		else if(work == "Rotate")  //右回転
		{
			if(acs == "MintRibbon")
			{
				MintRibbon.SendMessage("ScaleRRoll");
			}
			else if(acs == "SweetRibbon")
			{
				SweetRibbon.SendMessage("ScaleRRoll");
			}
			else if(acs == "BShadow")
			{
				BShadow.SendMessage("ScaleRRoll");
			}
		}
		else if(work == "Lotate")   //左回転
		{
			if(acs == "MintRibbon")
			{
				MintRibbon.SendMessage("ScaleLRoll");
			}
			else if(acs == "SweetRibbon")
			{
				SweetRibbon.SendMessage("ScaleLRoll");
			}
			else if(acs == "BShadow")
			{
				BShadow.SendMessage("ScaleLRoll");
			}
		}
	}
}
