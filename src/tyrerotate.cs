using UnityEngine;

public class tyrerotate : MonoBehaviour {
	GameObject[] tyres;

	// Use this for initialization
	void Start () {
	tyres=GameObject.FindGameObjectsWithTag("tyre");
	}
	
	// Update is called once per frame
	void Update () {
		foreach (GameObject tyre in tyres) {		
			if(wpobstacle.tyrestop){
				tyre.transform.Rotate(0,0,150*Time.deltaTime);
			}
			else{
				tyre.transform.Rotate(0,0,0);
			}
			
		}
	}
		
}
