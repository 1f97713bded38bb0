/*
 * Loading screen that polls the streaming progress of the scene named in the static levelName.
 * When progress reaches 1, it waits two seconds, stops this object's AudioSource and loads that
 * scene. It also advances a wheel angle that OnGUI uses as a rotation around the wheel rect's
 * centre.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

    /// <summary>
    /// Callers must set this before loading the Loading scene, because it is the only source of the
    /// target scene name.
    /// </summary>
    public static string levelName = string.Empty;

	GUITexture loadTexture;
	Rect wheelPosition;
	Vector2	wheelCenter;
	float min; 
	float angle=10;
	Vector2 deltaPivot = Vector2.zero;
	// Use this for initialization
	void Start () {
	wheelPosition=new Rect(Screen.width/2-Screen.width/16,Screen.height/2.5f,Screen.width/8f,Screen.width/8f);
	// GUI rects measure y from the top and screen coordinates from the bottom, so the centre's y
	// is flipped against Screen.height.
	wheelCenter=new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
  }
	
	// Update is called once per frame
	void Update () {
		// The angle grows by 100 degrees per second, independent of frame rate.
		angle+=100*Time.deltaTime;
		float value=Application.GetStreamProgressForLevel (levelName);
		if(min<=value)
		{
			min++;
		}
		if(Application.GetStreamProgressForLevel (levelName) == 1) {
            StartCoroutine(wait());
		}
	}
	void OnGUI(){
		Matrix4x4 matrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle,wheelPosition.center);
		
		GUI.matrix = matrix;
	}

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        transform.GetComponent<AudioSource>().Stop();
        Application.LoadLevel(levelName);
    }

}
