using UnityEngine;

public class tyrerotate : MonoBehaviour {
	GameObject[] tyre;

	// Use this for initialization
	void Start () {
	tyre=GameObject.FindGameObjectsWithTag("tyre");
	}
	
	// Update is called once per frame
	void Update () {
		foreach (GameObject tyres in tyre) {		
			if(wpobstacle.tyrestop){
				tyres.transform.Rotate(0,0,150*Time.deltaTime);
			}
			else{
				tyres.transform.Rotate(0,0,0);
			}
			
		}
	}
		
}
