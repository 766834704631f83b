/*
 * Swaps the renderer's main texture to the hover texture while the mouse is over the collider, and
 * back on exit.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
[DisallowMultipleComponent]
public class HoverEffect : MonoBehaviour {

	public Texture NormalTexxture;
	public Texture HoverTexture;
	void OnMouseOver()
	{
		if(HoverTexture)
			renderer.material.mainTexture = HoverTexture;
	}
	void OnMouseExit()
	{
		if(NormalTexxture)
			renderer.material.mainTexture = NormalTexxture;
	}
}
