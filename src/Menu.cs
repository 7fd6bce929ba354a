/*
 * Reads menu keys each frame: keys 1, 2 and 3 set skrypt.numberOfBall to 1, 5 and 2 and load the
 * "gra" scene, while Escape and 4 quit; every key plays loadSound first.
 */
using UnityEngine;
public class Menu : MonoBehaviour {
	public AudioClip loadSound;
	
	private AudioSource audio;
	
	void Start(){
		Camera.main.aspect = (1280.0f / 960.0f );
		Time.timeScale = 1;
		Cursor.visible = false;
		audio = GetComponent<AudioSource>();
	}

	void Update () {
		if (Input.GetKeyDown("1")){
			skrypt.numberOfBall = 1;
			audio.PlayOneShot(loadSound, 0.5f);
			Application.LoadLevel("gra");
		}
		if (Input.GetKeyDown("2")){
			audio.PlayOneShot(loadSound, 0.5f);
			skrypt.numberOfBall = 5;
			Application.LoadLevel("gra");
		}
		if (Input.GetKeyDown(KeyCode.Escape)){
			audio.PlayOneShot(loadSound, 0.5f);
			Application.Quit();
		}
		if (Input.GetKeyDown("3")){
			audio.PlayOneShot(loadSound, 0.5f);
			skrypt.numberOfBall = 2;
			Application.LoadLevel("gra");
		}
		if (Input.GetKeyDown("4")){
			audio.PlayOneShot(loadSound, 0.5f);
			Application.Quit();
		}
	}

	/// <summary>
	/// Loads the game without setting numberOfBall, so the last chosen mode stays in effect.
	/// </summary>
	public void enterSingleGame(){
		Application.LoadLevel("gra");
	}
}
