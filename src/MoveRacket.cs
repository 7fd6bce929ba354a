using UnityEngine;

public class MoveRacket : MonoBehaviour {
	
	public float speed = 30;
	public string axis = "Vertical";
	// Prędkość rakietki
	
	void FixedUpdate () {
		// Move the paddle by settings its velocity
		// Ruchy rakietki za pomocą określonej prędkości		
		float v = Input.GetAxisRaw(axis);
		// Raw key input is -1, 0 or 1: full speed or stop.
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, v) * speed;
	}
}
