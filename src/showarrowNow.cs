using UnityEngine;

public class showarrowNow : MonoBehaviour {
	GUITexture showArr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
