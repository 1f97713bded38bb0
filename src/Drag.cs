/*
 * Lets the player drag this object with the mouse at a fixed distance from the camera, and keeps a
 * shared static flag that is set true when it touches "truck" or "base" and false when it touches
 * "platform".
 */
using UnityEngine;

public class Drag : MonoBehaviour {

	Vector3 point;
	Vector3 offsetval;
	GameObject obj;
	public static bool ishit=true;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
	}
	
	void OnMouseDown()
	{
		// The object's screen-space depth is stored here so that each drag frame can convert the
		// mouse back to a world point at the same distance from the camera.
		point=Camera.main.WorldToScreenPoint(this.gameObject.transform.position);
		// The grab offset stops the object's pivot from jumping onto the cursor when the drag
		// starts.
		offsetval=this.gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z));
		
	}
	
	void OnMouseDrag()
	{
		
		
		this.gameObject.transform.position=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z))+offsetval;
		
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name=="truck"||col.gameObject.name=="base")
			ishit=true;
		
		if (col.gameObject.name=="platform")
				ishit=false;
		
	}

}
