/*
 * Plays looping background music on one AudioSource. Start plays the first clip in bgmList.
 * PlayMusic starts a source at zero volume and raises it to the saved or default music volume.
 * ChooseBGM swaps between paired tracks by clip name. Volume comes from the selected user's saved
 * entry when a last user name exists, and otherwise from the global default.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGM : MonoBehaviour 
{
	protected List<SaveStructure.GameItems> gameData;
	public AudioSource audioSource;
	public List<AudioClip> bgmList;
	protected float bgmVolume;


	// Use this for initialization
	void Start () 
	{
		SetBGM();
	}

	public void SetVolume()
	{
		// A non-empty last user name means saved settings exist, so the selected user index picks
		// the entry.
		if(GlobalDefines.Instance.LAST_USER_NAME != string.Empty){
			audioSource.volume = gameData[GlobalDefines.Instance.USER_NAME._selected].musicVolume;
		}
		else{
			audioSource.volume = GlobalDefines.Instance.DEFAULT_MUSIC_VOLUME;
		}
	}

	public void PlayMusic(AudioSource source)
	{
		if(source != null){
			source.volume = 0;
			source.Play();

			if(GlobalDefines.Instance.LAST_USER_NAME != string.Empty){
				source.volume = gameData[GlobalDefines.Instance.USER_NAME._selected].musicVolume;
			}
			else{
				source.volume = GlobalDefines.Instance.DEFAULT_MUSIC_VOLUME;
			}
			bgmVolume = source.volume;

			// The fade only runs above 0.1, so a saved volume of 0.05 is simply kept as set.
			if(source.volume > 0.1f)
			{
				FadeAudio.Do(source, EZAnimation.ANIM_MODE.By, 0.1f, bgmVolume, EZAnimation.linear, 1f, 0f, null, null);
			}
		}
	}


	void SetBGM()
	{
		audioSource.loop = true;
		audioSource.audio.clip = bgmList[0];
		audioSource.Play();

	}



	void ChooseBGM(int idx)
	{
		switch(idx)
		{
		case 1:{
			// Alternates within a pair: from mainmenu or bgm2 it picks bgm1, and from bgm1 it
			// picks bgm2. Case 2 does the same with bgm3 and bgm4. The clip is only assigned here,
			// not played.
			if(audioSource.audio.clip.name == "mainmenu" || audioSource.audio.clip.name == "bgm2"){
				for(int i=0; i<bgmList.Count; i++){
					if(bgmList[i].name == "bgm1"){
						audioSource.audio.clip = bgmList[i];
						break;
					}
				}
			}
			else if(audioSource.audio.clip.name == "bgm1"){
				for(int i=0; i<bgmList.Count; i++){
					if(bgmList[i].name == "bgm2"){
						audioSource.audio.clip = bgmList[i];
						break;
					}
				}
			}
		}break;

		case 2:{
						
			if(audioSource.audio.clip.name == "mainmenu" || audioSource.audio.clip.name == "bgm4"){
				for(int i=0; i<bgmList.Count; i++){
					if(bgmList[i].name == "bgm3"){
						audioSource.audio.clip = bgmList[i];
						break;
					}
				}
				
			}
			
			else if(audioSource.audio.clip.name == "bgm3"){
				for(int i=0; i<bgmList.Count; i++){
					if(bgmList[i].name == "bgm4"){
						audioSource.audio.clip = bgmList[i];
						break;
					}
				}
			}

		}break;
		}
	}

	public void WaitFadeAudio(EZAnimation anim)
	{
	}

	void LateUpdate()
	{
	}


}
