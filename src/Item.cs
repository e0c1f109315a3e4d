/*
 * Drives one button entry in an item list. Start calls Init and records the inspector value of
 * ItemCost as baseCost. Init finds the GameController and SoundManager on the object named System,
 * and it finds this object's Button and its Title, Count and Desc text children. The count methods
 * write progress labels into the Count text: three of them always show 1/1, while concession_count
 * shows 1/2 on its first call and 2/2 on every later call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour {

	private GameController gameController;
	public string ItemTitle;
	public int ItemCost;
	private int baseCost;

	[HideInInspector]
	public int total;
	[HideInInspector]
	public int ItemCount;

	private Text titleTxt;
	private Text countTxt;
	private Text costTxt;
	private Text descTxt;

	private Button myButton;
	private string oneofone = "1/1";
	private string twooftwo = "2/2";
    private string oneoftwo ="1/2";
	private bool firstclick = true;

	private SoundManager soundManager;

	void Start () {
		Init ();
		myButton.onClick.AddListener (() => 
			{
			});
		baseCost = ItemCost;
	}
	void Init() {
		if (gameController == null) {
			gameController = GameObject.Find ("System").GetComponent<GameController> ();
		}
		soundManager = GameObject.Find ("System").GetComponent <SoundManager> ();
		myButton = GetComponent<Button> ();
		titleTxt = transform.Find ("Title").GetComponent<Text> ();
		countTxt = transform.Find ("Count").GetComponent<Text> ();
		descTxt = transform.Find ("Desc").GetComponent<Text> ();
		SetTexts();
	}
	public void SetTexts() {

	}

	public void frontOffice_count() {
		countTxt.text = oneofone;
	}

	public void coachOffice_count() {
		countTxt.text = oneofone;
	}

	public void scoreboard_count()
	{
		countTxt.text = oneofone;
	}

    public void concession_count()
    {
		if (firstclick == true) {
			countTxt.text = oneoftwo;
			firstclick = false;
		} else{
        countTxt.text = twooftwo;
		}
    }


}
