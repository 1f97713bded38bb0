/*
 * Plays a short press effect when this collider is clicked, built from iTween "from" tweens chosen
 * by the flags: scale up from 80%, fade in from half alpha, or rise from 0.1 units lower. Several
 * flags can combine. When HideScoresRestrict is false, it also schedules HideScroller 0.2 seconds
 * later.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnMouseDownEffect : MonoBehaviour
{
    bool tweenExist;
	
	List<bool> myList = new List<bool>();
	
	public MyEffectType some;
	
	public bool HideScoresRestrict;

    public bool scale;
    public bool fade;
    public bool posY;
	
    void OnMouseDown()
    {
        // An iTween component stays on the object while a tween is running, so clicks during an
        // effect are ignored instead of stacking tweens.
        if (GetComponent<iTween>())
        {
           return; 
        }
        
        if (scale)
        {
            iTween.ScaleFrom(gameObject, iTween.Hash("x", gameObject.transform.localScale.x * .8f, "y", gameObject.transform.localScale.y *.8f, "z", 0.5f, "time", 0.5f));
        }
        if (fade)
        {
            iTween.FadeFrom(gameObject, iTween.Hash("a", .5f, "time", 0.5f));
        }
        if (posY)
        {
            iTween.MoveFrom(gameObject, iTween.Hash("y", gameObject.transform.position.y-0.1f, "time", 0.5f));
        }
        
		if(!HideScoresRestrict)
		{
        	Invoke("HideScroller", 0.2f);
		}
    }
	
    void HideScroller()
    {
    }
}
