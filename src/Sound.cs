/*
 * Keeps a list of audio sources set in the Inspector and has no behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sound : MonoBehaviour {
	public	List<AudioSource>	audioSource;

	// Use this for initialization
	void Start () {
	}
}
