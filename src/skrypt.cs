/*
 * Sets up and runs one match. Start reads the static numberOfBall chosen in the menu to pick the
 * ball count, paddle height and winning score, then zeroes and shows the scores. Update handles
 * pausing, going back to the menu, a one-time music clip and a one-time finish once either score
 * reaches winValue.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class skrypt : MonoBehaviour {
	
	//Zmienne okreslające wynik dla graczy
	public Text scoreTextL;
	public Text scoreTextR;
	public int leftScore;
	public int rightScore;
	
	//Zmienne odpowiedzialne za dźwięki pauzy i po zdobyciu punktu
	public AudioClip pause;
	public AudioClip winning;
	public AudioClip music;
	/// <summary>
	/// Static, so the value set in the menu scene is still there after the scene load.
	/// </summary>
	public static int numberOfBall;
	public GameObject ball;
	private AudioSource audio;
	public GameObject leftPaddle;
	public GameObject rightPaddle;
	private bool win_flag = true;
	public int winValue;
	private bool music_flag = true;
	
	void Start () {
		
		Camera.main.aspect = (1280.0f / 960.0f);
		leftPaddle.transform.localScale = new Vector3(20f,6.5f,0);
		rightPaddle.transform.localScale = new Vector3(20f,6.5f,0);
		Time.timeScale = 1;
		winValue = 50;
		Cursor.visible = false;
		if (numberOfBall == 5){
			
			// Four copies plus the original make five balls, placed at x = 0, 150, 300 and 450.
			for (int i = 0; i < 4; i++){
				GameObject copy = Instantiate(ball);
				copy.name = (i+1).ToString();
				copy.transform.position = new Vector2(i* 150,0);
				}
			winValue = 99;
		}
		else if(numberOfBall == 2){
			leftPaddle.transform.localScale = new Vector3(20f,3.5f,0);
			rightPaddle.transform.localScale = new Vector3(20f,3.5f,0);
		}
		else{
			leftPaddle.transform.localScale= new Vector3(20f,6.5f,0);
			rightPaddle.transform.localScale= new Vector3(20f,6.5f,0);
		}
		
		// Resetowanie punktow
		// Aktualizacja punktow
		leftScore = 0;
		rightScore = 0;
		UpdateScore();
		audio = GetComponent<AudioSource>();
	}
	void Update () {
		// Pauza
		if (Input.GetKeyDown("p")) {
			if(Time.timeScale == 1){
				Time.timeScale = 0;
				audio.PlayOneShot(pause, 0.7F);
			}
			
			else{
				Time.timeScale = 1;
				audio.PlayOneShot(pause, 0.7F);
			}
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("menulevel");
		}
		// music_flag is cleared after the first Update, so the clip plays once per scene load.
		if(music_flag){
			audio.PlayOneShot(music, 0.4F);
		}
		music_flag = false;
		
		if (leftScore >=winValue || rightScore >=winValue){
			// win_flag keeps the winning sound and the finish to one run, while this block runs every frame once a
			// player reaches winValue.
			if(win_flag){
				audio.PlayOneShot(winning, 0.7F);
				StartCoroutine(FinishGame());
			}
			win_flag = false;
			
		}		
	}
	IEnumerator FinishGame() {
		Time.timeScale = 0;
		// A realtime wait is needed because timeScale is 0 here, so a scaled wait would never end;
		// play resumes after five seconds.
		yield return new WaitForSecondsRealtime(5);
		Time.timeScale = 1;
	}
	// Wyniki 
	public void UpdateScore() {
		scoreTextL.text = leftScore.ToString();
		scoreTextR.text = rightScore.ToString();
	}
}
