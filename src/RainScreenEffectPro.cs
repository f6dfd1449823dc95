/*
 * Each frame, eases the material's _BumpAmt toward the camera's x rotation times effectIntensity,
 * at a rate set by transitionSpeed.
 */
using UnityEngine;

public class RainScreenEffectPro : MonoBehaviour {
	
	public GameObject cam1;
	public float effectIntensity = 0.3f;
	public float transitionSpeed = 0.5f;
	
	public void LateUpdate()
	{
		float shiftX = renderer.material.GetFloat("_BumpAmt");
		renderer.material.SetFloat("_BumpAmt", Mathf.Lerp(shiftX, cam1.transform.localEulerAngles.x*effectIntensity, Time.deltaTime*transitionSpeed));
	}
}
