/*
 * Drives a dropdown panel that grows and shrinks vertically each frame, plays a swoosh sound when
 * it opens or closes, and sends menu buttons to scene loads. On Awake it reads saved flags and
 * briefly shows a door animation in scene 0 or 1, hiding it half a second later. Build and Store
 * set animator bools and wait 1.5 seconds before loading a scene so the animation can play. The
 * saved "BackFromStore" flag links the scenes: Build sets it in scene 1, and Awake in scene 0
 * reads it and clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Dropdown1 : MonoBehaviour, IPointerDownHandler {
	public GameObject test;
	public Animator doorAnim;
	public GameObject canvas;
    RectTransform container;
    public AudioSource SwooshSound;
    bool isOpen;
   private int[] MonthEvents; 
    Vector3 scale;
    void Awake() {
        // The panel is the first child; its own second child is the button that RefreshDay enables
        // or disables.
        container = transform.GetChild(0).GetComponent<RectTransform>();

        if(SceneManager.GetActiveScene().buildIndex == 0)
        {
            if(PlayerPrefsX.GetBool("BackFromStore"))
            {
                doorAnim.gameObject.SetActive(true);
                doorAnim.SetBool("BackFromStore", true);
                // Clearing the flag right after reading it means the return animation plays only
                // once per trip.
                PlayerPrefsX.SetBool("BackFromStore", false);
                Invoke("IsjunktDuris", 0.5f);

            }
        }
                if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            
                doorAnim.gameObject.SetActive(true);
                doorAnim.SetBool("GoToStore", true);
                Invoke("IsjunktDuris", 0.5f);

            
        }
    }
    void Start() {
        isOpen = false;
        RefreshDay();
    }
    void IsjunktDuris()
    {
        doorAnim.gameObject.SetActive(false);
    }
    public void RefreshDay()
    {
        // The saved day indexes the saved array; the button is interactable only for codes 1 to 11
        // or 101 to 104, so a code of 0 or 12 disables it.
        MonthEvents = PlayerPrefsX.GetIntArray("MonthEvents");
        int day = PlayerPrefs.GetInt("day");
        if (MonthEvents[day] == 1 || MonthEvents[day] == 2 || MonthEvents[day] == 3 || MonthEvents[day] == 4 || MonthEvents[day] == 5 || MonthEvents[day] == 6 || MonthEvents[day] == 7 || MonthEvents[day] == 8 || MonthEvents[day] == 9 || MonthEvents[day] == 10 || MonthEvents[day] == 11 ||
            MonthEvents[day] == 101 || MonthEvents[day] == 102 || MonthEvents[day] == 103 || MonthEvents[day] == 104)
        {
            container.GetChild(1).GetComponent<Button>().interactable = true;

        }
        else
        {
            container.GetChild(1).GetComponent<Button>().interactable = false;
        }

    }
    public void OnPointerDown(PointerEventData eventData) {
        Open();
    }
    public void Open() {
        // Open flips isOpen, so a second press starts the collapse while the panel stays active
        // until Update hides it.
        isOpen = !isOpen;
		container.gameObject.SetActive (true);
        SwooshSound.Play();
	}

	public void Close() {
        if (isOpen)
            SwooshSound.Play();
        isOpen = false;
	}

	void Update(){
		scale = container.localScale;
		// Once the height comes within 0.02 of full, it snaps to a scale of (1, 1, 0).
		if (scale.y >= 0.98 && isOpen) {
			container.localScale = new Vector3 (1, 1, 0);
		}

		// && binds tighter than ||, so this reads (opening and height at most 0.98) or (closing
		// and height at least 0.02); each frame Lerp with Time.deltaTime * 15 moves the height
		// toward its target.
		if (isOpen && scale.y <= 0.98 || scale.y >= 0.02 && isOpen == false) {
			scale.y = Mathf.Lerp (scale.y, isOpen ? 1f : 0f, Time.deltaTime * 15f);
			container.localScale = scale;
		} else if (isOpen == false && scale.y <= 0.02) {
			// The panel is deactivated only after it shrinks below 0.02, so the close animation is
			// seen in full.
			container.gameObject.SetActive (false);
		}
	}
	public void Quit(){
		Application.Quit ();
	}

	public void Build() {
		
	if(SceneManager.GetActiveScene().buildIndex ==1)
	    {
            doorAnim.gameObject.SetActive(true);
            doorAnim.SetBool("GoToBuild", true);
			// BuildLoad loads scene 0, where Awake sees this flag and plays the return door
			// animation.
			PlayerPrefsX.SetBool("BackFromStore",true);
            Invoke("BuildLoad", 1.5f);
        }
        else {
            BuildLoad();
        }

	}

    public void BuildLoad()
    {
        SceneManager.LoadScene(0);
    }

    public void Store()
    {
 

        doorAnim.gameObject.SetActive(true);
        doorAnim.SetBool("GoToStore", true);
        Invoke("StoreLoad", 1.5f);

    }
    void StoreLoad()
    {
        doorAnim.SetBool("GoToStore", false);
        SceneManager.LoadScene(1);
    }
    public void Benchmark(){
		SceneManager.LoadScene (2);
	}
		 public void Web () {
			 SceneManager.LoadScene (3);
		}

			public void Email () {
			 SceneManager.LoadScene (5);
		}



}
