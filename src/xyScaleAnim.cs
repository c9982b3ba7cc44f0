/*
 * Shows and hides a UI panel by easing its scale toward 1 or 0 and sliding it between startPos and
 * movePos; GoForward and GoBack set the target, Update animates it, and a closed panel deactivates
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class xyScaleAnim : MonoBehaviour {


	public RectTransform container;
	public float speed = 20;
	public float moveSpeed = 30;
	public Vector2 movePos; 
	public Vector2 startPos;

	private bool isOpen = false;
	public bool scaleY = true;
	public bool scaleX = true;

	public float offset;
	public bool useOffset;

	private bool move = false;
	public AudioSource Sound;

	private Vector2 scale;



	// Use this for initialization
	void Start () {
		// A zero startPos means it was left unset, so the panel's current position becomes its
		// closed position.
		if(startPos == new Vector2(0,0)){ 
			startPos = container.anchoredPosition;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(move){ 
		scale  = container.localScale;
		if(scaleY){ 
        // At speed 20 and 0.02 s frames, each step closes 40% of the remaining gap, so a scale of
        // 0 becomes 0.4.
        scale.y = Mathf.Lerp (scale.y, (isOpen ? 1 : 0), Time.deltaTime * speed);
		}
		if(scaleX){ 
			scale.x = Mathf.Lerp (scale.x, (isOpen ? 1 : 0), Time.deltaTime * speed);
		}

		if(isOpen){ 
		container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, movePos, moveSpeed);
		}
		else{
			container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, startPos, moveSpeed);

		}
        if (!isOpen)
        {
            // This reads the scale applied last frame; when both axes scale, only y is tested.
            if ((scaleY ? container.localScale.y : container.localScale.x) <= 0.05)
            {
                gameObject.SetActive(false);
				move = false;
            }
        }
       container.localScale = scale;
		}
    }

    public void GoForward()
    {
        // Update never runs on an inactive object, so the panel is activated first.
        gameObject.SetActive(true);
		move = true;
		if(!isOpen && Sound != null){ 
		Sound.Play();
		}
		if(!useOffset){ 
       isOpen = true;
		}
		else{
			Invoke("GoForwardInvoked", offset);
		}
    }

    public void GoBack()
    {
		if(isOpen && Sound != null){ 
		     Sound.Play();
        }
		if(!useOffset){ 
        isOpen = false;
		}
		else{
			Invoke("GoBackInvoked", offset);
		}
    }
	public void GoForwardInvoked()
	{
		isOpen = true;
	}
	
	public void GoBackInvoked()
	{
		isOpen = false;
	}
	public void SetOffset(bool set){ 
		useOffset = set;
	}
    public void GoBackForward()
    {
        GoBack();
        // The 0.4 s delay lets the close animation run before the panel reopens.
        Invoke("GoForward", 0.4f);
    }

}
