/*
 * Swaps the stamp image drawn by this object's SVGRenderer for an SVGAsset loaded by name from the
 * Resources "Stamp/" folder, then fades it in: each entry point sets alpha to zero and starts an
 * iTween value tween from 0 to 1 over 0.4 seconds that calls ValueChange every frame.
 */
using UnityEngine;
using SVGImporter;

public class FoodChange : MonoBehaviour
{
	//スクリプトのステートを管理
	bool check;

	// SVGRenderer格納用変数
	private SVGRenderer svgRenderer;
	private void Start()
	{
		svgRenderer = this.gameObject.GetComponent<SVGRenderer>();
	}
	/// <summary>
	/// Uses the renderer cached in Start, so it must not run before Start; the other entry points
	/// fetch the component themselves.
	/// </summary>
	public void FoodON(string Food)
	{
		svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + Food);
		svgRenderer.color = new Color(255, 255, 255, 0);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.4f, "onupdate", "ValueChange"));
	}
	/// <summary>
	/// iTween finds this method by the name given in its onupdate entry, so renaming it stops the
	/// fade.
	/// </summary>
	void ValueChange(float alpha)
	{
		svgRenderer.color = new Color(255, 255, 255, alpha);
	}
	public void TitleChange(string Food)
	{
		svgRenderer = this.gameObject.GetComponent<SVGRenderer>();
		svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/"+Food);
		svgRenderer.color = new Color(255, 255, 255, 0);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.4f, "onupdate", "ValueChange"));
	}
	public void Change(string Food)
	{
		svgRenderer = this.gameObject.GetComponent<SVGRenderer>();
		svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + Food);
		svgRenderer.color = new Color(255, 255, 255, 0);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.4f, "onupdate", "ValueChange"));
	}
	public void Non()
	{
		svgRenderer = this.gameObject.GetComponent<SVGRenderer>();
		svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/FoodNon");
		Debug.Log(1);
		svgRenderer.color = new Color(255, 255, 255, 0);
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.4f, "onupdate", "ValueChange"));
	}
}
