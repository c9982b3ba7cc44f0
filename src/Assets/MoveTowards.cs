using UnityEngine;
public class MoveTowards : MonoBehaviour {
	public Vector2 movePosition;
	public Vector2 startPosition;
	public int speed;
	public bool moveforward;
	public bool movebackward;
	RectTransform rect;
	public AudioSource SwooshSound;

	public bool optimise;

	void Start () {
		rect = gameObject.GetComponent<RectTransform>();
		// Captures the resting point in local space; backward moves return here, while forward
		// moves step the anchored position.
		startPosition = transform.localPosition;
	}

	void Update () {
		if (moveforward == true) {
			// Steps at most speed*deltaTime per frame without overshooting, e.g. speed 600 at 60
			// fps gives 10 units per frame.
			rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition,movePosition,Time.deltaTime*speed);
		}

		if (movebackward == true) {
			transform.localPosition = Vector2.MoveTowards(transform.localPosition, startPosition, Time.deltaTime*speed);
			// Once within 0.05 of the start, the object is deactivated, stopping Update until
			// MoveForward reactivates it.
			if (optimise == true && Vector2.Distance(transform.localPosition,startPosition) <= 0.05) {
				gameObject.SetActive (false);
			}
		}		
	}


	public void MoveForward(){ 
		gameObject.SetActive (true);
		// Plays only when switching direction, so repeated calls stay silent.
		if(moveforward == false && SwooshSound != null){ 
			SwooshSound.Play ();
		}
 		movebackward = false;
		moveforward = true;
	}

	public void MoveBackward(){ 
		if(moveforward == true && SwooshSound != null){ 
			SwooshSound.Play ();
		}
		moveforward = false;
		movebackward = true;
	}
}
