using UnityEngine;
public class SetScale : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        transform.localScale = ScaleController.setGameObjectScale(transform);
	}
}
