/*
 * Scrolls this object's texture horizontally over showTime seconds, then destroys the object.
 */
using UnityEngine;

public class TextureTileAnimation : MonoBehaviour
{
	private float  m_timer = 0;
	public float showTime = 1;
	Vector2 tileOffset = new Vector2();
    void Update () {
		m_timer+=Time.deltaTime;
		if(m_timer>=showTime){
			Destroy(gameObject);
			return;
		}
		float value = m_timer/showTime;
		// Halfway through showTime, the offset is -0.5.
		float vv =-Mathf.Clamp(value,0,1) ;
		transform.renderer.material.mainTextureOffset = new Vector2(vv,0);
	}
}
