using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Renderer))]
public class SortingLayer : MonoBehaviour
{
	[SerializeField] [SortingLayer] private string layerName = "Default";
	[SerializeField] private int orderInLayer;

	private Renderer _renderer;

	/// <summary>
	/// Setting the properties pushes the serialized values onto every Renderer on this object,
	/// including values present before the component was added.
	/// </summary>
	void Awake()
	{
		// Do this to refresh the layerName and orderInLayer serialized values
		// in case some were already present in this component on the gameObject
		// when it was added.
		LayerName = layerName;
		OrderInLayer = orderInLayer;
	}

	// Note: this callback is only called in the editor
	void OnValidate()
	{
		LayerName = layerName;
		OrderInLayer = orderInLayer;
	}

	public string LayerName
	{
		get
		{
			return layerName;
		}
		set
		{
			layerName = value;
			// Every Renderer on the object is updated, not just the one required by
			// RequireComponent.
			foreach (Renderer r in GetComponents<Renderer>())
				r.sortingLayerName = layerName;
		}
	}

	public int OrderInLayer
	{
		get
		{
			return orderInLayer;
		}
		set
		{
			orderInLayer = value;
			foreach (Renderer renderer in GetComponents<Renderer>())
				renderer.sortingOrder = orderInLayer;
		}
	}
}
