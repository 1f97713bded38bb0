/*
 * Gear-lever swipe control. OnMouseDown and OnMouseUp record the press and release pointer
 * positions. Every frame, Update compares them and, for a difference over 80 pixels on an axis,
 * moves the gear knob texture and sets the static swipegear and park flags. Horizontal moves are
 * blocked while the lever is up, and vertical moves while it is right.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour {
	
	
	public GUITexture gear,gearset;
	bool isclicked;
	Vector2 pos1,pos2;
	bool isdown,isright,isup;
	public static bool swipegear;
	public static bool park;//new bool variable for park
	// Use this for initialization
	void Start () {
		// Sizes derive from Screen.width, so the lever keeps its proportions across resolutions.
		gearset.pixelInset=new Rect(0,0,Screen.width/7,Screen.width/5.5f);
		gear.pixelInset=new Rect(gearset.pixelInset.x,-gearset.pixelInset.height/500,Screen.width/15,Screen.width/15);
		swipegear=true;
		park=false;//intially parking is false
	}
	
	// Update is called once per frame
	void Update () {
		// For a press at x=300 and release at x=200, 300-200=100 > 80 gives a left swipe: the knob
		// moves to the left edge and park is cleared.
		if(pos1.x-pos2.x>80 && !isup)
		{
			print("left swipe");
			gear.pixelInset=new Rect(-gearset.pixelInset.width/50,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isright=false;
			
			park=false;//park is false
		}
		if(pos1.x-pos2.x<-80  && !isup)
		{
			print("right");
			gear.pixelInset=new Rect(gearset.pixelInset.width/2,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isright=true;
			
			park=true;//park is ture
			
			
		}
		
		
		// Screen y grows upward, so a positive difference means the release was lower than the
		// press (down), which sets swipegear to true.
		if(pos1.y-pos2.y>80 && !isright)
		{   
			print("down swipe");
			gear.pixelInset=new Rect(gear.pixelInset.x,-gearset.pixelInset.height/500*2,Screen.width/15,Screen.width/15);
			isdown=true;
			isup=false;
			swipegear=true;
			
		}
		if(pos1.y-pos2.y<-80  && !isright)
		{
			print("up");
			gear.pixelInset=new Rect(gear.pixelInset.x,gearset.pixelInset.height/1.5f,Screen.width/15,Screen.width/15);
			isup=true;
			isdown=false;
			swipegear=false;
		}
		print("park"+park);
	}
	void OnMouseDown()
	{
		isclicked=true;
		// Both points start at the press position, so the difference is zero and no branch fires
		// until the release updates pos2.
		pos1=Input.mousePosition;
		pos2=Input.mousePosition;
	}
	void OnMouseUp()
	{
		isclicked=false;
		pos2=Input.mousePosition;
	}
}
