/*
 * Starts the first of four clips on _AudioSource and draws two buttons. One button pauses or
 * resumes whatever AudioSource sits on this GameObject, which may not be the assigned
 * _AudioSource. The image button moves _AudioSource to the next clip in the cycle 1→2→3→4→1 and
 * restarts playback.
 */
using UnityEngine;

public class suondbutton : MonoBehaviour {
	public AudioSource _AudioSource;
	public AudioClip _AudioClip1;
	public AudioClip _AudioClip2;
	public AudioClip _AudioClip3; 
	public AudioClip _AudioClip4;
	
	public Texture2D image;
	GUIContent content = new GUIContent();
	/// <summary>
	/// Awake runs before OnGUI, so the texture is in content before the image button is first
	/// drawn.
	/// </summary>
	void Awake () {
	content.image = image;

	}
	// Use this for initialization
	void Start () {
		
		_AudioSource.clip = _AudioClip1;
		_AudioSource.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	void OnGUI(){ 
		
		if (GUI.Button(new Rect(20,400,100,60), "sond")) {
			if (GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Pause();
			}else{
				GetComponent<AudioSource>().Play();
			}
		}
		if (GUI.Button(new Rect(110,30,100,60),content))
			
		{ 
			// Only a clip equal to one of the four advances. If another clip is loaded, the click
			// does nothing.
			if(_AudioSource.clip == _AudioClip1){
				_AudioSource.clip = _AudioClip2;
				_AudioSource.Play();
			}
			else if(_AudioSource.clip == _AudioClip2){
				_AudioSource.clip = _AudioClip3;
				_AudioSource.Play();
			}
			else if(_AudioSource.clip == _AudioClip3){
				_AudioSource.clip = _AudioClip4;
				_AudioSource.Play();
			}
			else if(_AudioSource.clip == _AudioClip4){
				_AudioSource.clip = _AudioClip1;
				_AudioSource.Play();
			}
		
			
		} 
	}
}
