using UnityEngine;

public class rotate_truck : MonoBehaviour
{
    int cIndex;
    bool isChange;
	// Use this for initialization
	void Start () 
	{
        InvokeRepeating("ChangeToBool", .1f, 0.01f);
	}

   void ChangeToBool()
   {
      cIndex++;
      if (cIndex % 150 == 0)
      {
          cIndex = 0;
          isChange = !isChange;
      }
   }

	// Update is called once per frame
	void Update () 
	{
        if (isChange)
	        transform.Rotate(0, 0, 1);
        else
            transform.Rotate(0, 0, -1);
	}
}
