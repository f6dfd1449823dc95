/*
 * Offsets the main texture by elapsed time times each speed, so it scrolls steadily along both
 * axes.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {
	public float scrollSpeed_X = 0.5f;
	public float scrollSpeed_Y = 0.5f;
	
	public void Main (){
	}
	
	public void Update (){
		float offset_X = (Time.time * scrollSpeed_X);
		float offset_Y = (Time.time * scrollSpeed_Y);
		renderer.material.mainTextureOffset = new Vector2 (offset_X, offset_Y) ;
	}
}
