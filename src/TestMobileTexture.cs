/*
 * Shows one on-screen button over a movie texture that pauses, resumes or starts playback, and
 * logs when playback finishes.
 */
using UnityEngine;

[RequireComponent (typeof(MobileMovieTexture))]
public class TestMobileTexture : MonoBehaviour{
    
    private MobileMovieTexture m_movieTexture;
    
    void Awake() {
        m_movieTexture = GetComponent<MobileMovieTexture>();
        // Subscribed once in Awake, so every finished playback logs its path.
        m_movieTexture.onFinished +=  OnFinished;
    } 
    
    void OnFinished(MobileMovieTexture sender)
    {
        Debug.Log(sender.Path + " has finished ");
    }
    
    void OnGUI() {
        if(GUI.Button(new Rect(0,0,100,100), m_movieTexture.isPlaying ? "Pause" : "Play")) {
            if(m_movieTexture.isPlaying) {
                m_movieTexture.pause = true;
                return;
            } 
            // This branch is reached only when the movie is not playing. A set pause flag means
            // playback resumes instead of starting over with Play.
            if(m_movieTexture.pause) {
                m_movieTexture.pause = false;
                return;
            }
            m_movieTexture.Play();
        }
    }

}
