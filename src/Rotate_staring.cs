using UnityEngine;

public class rotate_staring : MonoBehaviour 
{
    public GameObject title;
    public GameObject staring;

	// Use this for initialization
	void Start () 
	{
        iTween.MoveTo(staring, iTween.Hash("y", 15f, "z",-15f ,"time", 0.9f, "delay", 1, "easeType", "easeOutExpo"));
        iTween.MoveTo(title, iTween.Hash("y", 3.009016f, "z",0f ,"time", 0.9f, "delay", 1, "easeType", "easeOutBounce"));
	}


	// Update is called once per frame
	void Update () 
	{
	
	}
}
