/*
 * Scrolls one texture slot of one material by adding uvAnimationRate times 0.65 per second to a
 * running UV offset. The offset is only written while the renderer is enabled.
 */
using UnityEngine;

public class MaterialMover : MonoBehaviour
{
   public int materialIndex;
   public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
   public string textureName = "_MainTex";
   public float Speed;
   
   Vector2 uvOffset = Vector2.zero;
   
   void LateUpdate() 
   {
      uvOffset += ( uvAnimationRate * (Time.deltaTime * 0.65f) );
      if(renderer.enabled)
      {
        renderer.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
      }
   }
}
