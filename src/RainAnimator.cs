/*
 * Cycles the material's bump map through the frame textures in a loop, but only while the static
 * on flag is set.
 */
using UnityEngine;

public class RainAnimator : MonoBehaviour {

	public Texture2D[] frames;
	public float framesPerSecond = 16;
	public static bool on;

	public void Start (){
		on =true ;
	}
	
	public void Update () {
		if (on){
			int index = (int)(Time.time * framesPerSecond);
			index = index % frames.Length;
			
			renderer.material.SetTexture("_BumpMap", frames[index]);    
		}
	}
}
