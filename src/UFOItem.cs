using UnityEngine;

/// <summary>
/// A prize of the UFO game (Stage2Operation.RewardsItem). The stage sends it the part for its
/// icon and its item name; when it reaches the stage's Sin, it is caught: "Unlock" + name is
/// saved, its slot is stored as "Non", and the stage and GameMaster are told.
/// </summary>
public class UFOItem : MonoBehaviour
{
	//部位アイコン(ClassChange)
	public GameObject PartsIcon;
	//アイテムのデータベース名
	string ItemName;

	public void SendPartsIcon(string Parted)
	{
		PartsIcon.SendMessage("ChangePartsIcon", Parted);
	}

	public void GetItemName(string Name)
	{
		ItemName = Name;
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		Rigidbody2D rb = GetComponent<Rigidbody2D>();
		// Only a prize in play (simulated since TextureSet) can be caught, and only once.
		if (!rb.simulated || other.gameObject != transform.root.GetComponent<Stage2Operation>().Sin)
		{
			return;
		}
		rb.simulated = false;
		PlayerPrefs.SetInt("Unlock" + ItemName, 1);
		for (int Number = 0; PlayerPrefs.HasKey("SetRewardsItem" + Number); Number++)
		{
			if (PlayerPrefs.GetString("SetRewardsItem" + Number) == ItemName)
			{
				PlayerPrefs.SetString("SetRewardsItem" + Number, "Non");
			}
		}
		transform.root.gameObject.SendMessage("ItemGetText");
		GameObject.FindGameObjectsWithTag("GameMaster")[0].SendMessage("GetItem", gameObject);
	}
}
