using UnityEngine;

/// <summary>
/// Indicator arrow: while enabled, its SpriteRenderer turns off and on every 0.3 seconds.
/// </summary>
public class ArrowBlinking : MonoBehaviour 
{
	float timer;

	void Update ()
	{
		timer += Time.deltaTime;
		if(timer >= 0.3f)
		{
			timer = 0f;
			GetComponent<SpriteRenderer> ().enabled = !GetComponent<SpriteRenderer> ().enabled;
		}
	}
}
