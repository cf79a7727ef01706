/*
 * Scrolls a texture on one material of this object's renderer by uvAnimationRate units per second.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour {
	
	public int materialIndex;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";

	Vector2 uvOffset = Vector2.zero;

	void LateUpdate() {
		
		
		
		// Advances even while the renderer is disabled, so re-enabling jumps to the current
		// offset.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		if( GetComponent<Renderer>().enabled )
		{
		
			GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		
		
		}
		
	}
}
