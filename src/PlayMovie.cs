/*
 * Plays a named MP4 full screen on handhelds. On Android it reads the file from the streaming
 * assets folder after a short coroutine delay. Elsewhere it uses a relative Movie path. Both
 * routes play only when GlobalDefines.Instance.LAST_USER_INDEX is above -1. Each frame it also
 * pauses all audio while time scale is zero, turns background running off in full screen and turns
 * it on when windowed.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class PlayMovie : MonoBehaviour {
	public	AudioSource	movieAS;
	public	string		movieName = string.Empty;
	private	string		videoFile = string.Empty;
	// Use this for initialization
	void Start () {
	}

	/////////////
	// 动画播放完成后内存泄漏进行资源释放//
	////////////
	public void DestroyMovie(){
		Resources.UnloadUnusedAssets();
	}

	//播放视频
	public void Play(){
		if (Application.platform == RuntimePlatform.Android)
		{
			videoFile = Application.streamingAssetsPath + "/Movie/" + movieName + ".mp4";
			StartCoroutine("DownloadAndPlayVideo");
		}else{
			if(GlobalDefines.Instance.LAST_USER_INDEX > -1){
				Handheld.PlayFullScreenMovie("Movie/" + movieName + ".mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.Fill);
			}
		}
	}
	
	IEnumerator DownloadAndPlayVideo()
	{
		// The path is copied before the 0.2 second wait, so a later Play call that changes
		// videoFile does not change this playback.
		string playVideoFile = videoFile;
		yield return new WaitForSeconds( 0.2f);
		print(playVideoFile);
		if(GlobalDefines.Instance.LAST_USER_INDEX > -1){
			Handheld.PlayFullScreenMovie(playVideoFile, Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.Fill);
		}
	}

	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0.0f){
			AudioListener.pause = true;
		}

		if(Screen.fullScreen){
			if(Application.runInBackground == true){
				Application.runInBackground = false;
			}
		}else{
			if(Application.runInBackground == false){
				Application.runInBackground = true;
			}
		}

	}

	void OnApplicationFocus(bool focus){
	}
}
