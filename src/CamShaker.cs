/*
 * Jitters local position randomly within 0.03 units while shake is positive; shake drains one unit
 * per second, and Start zeroes it.
 */
using UnityEngine;

public class CamShaker : MonoBehaviour {

	public BikeController bike;

	public float shake = 1f;
	private float shakeAmount = 0.03f;
	private float decreaseFactor = 1;




	void Start () {

		shake = 0f;
	
	}
	
	// Update is called once per frame
	void Update () {
	

		if(shake > 0){
			transform.localPosition = Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}else{
			shake = 0f;
		}
	}
}
