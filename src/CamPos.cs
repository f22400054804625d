using UnityEngine;

/// <summary>
/// Follows the target from a fixed distance behind, damping only the height; x tracks the target
/// but is clamped to the range -0.9 to 0.7.
/// </summary>
public class CamPos : MonoBehaviour {

	public Transform target;

	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	private float positionX;
	public AudioClip GameMusic;
	public AudioSource source;

	private Vector3 startPos;
	// Use this for initialization

	[AddComponentMenu("Camera-Control/Smooth Follow")]

	void Start () {

		source = GetComponent<AudioSource>();
		source.volume = 0.3f;
		source.clip = GameMusic;
		source.Play();
	}
	
	// Update is called once per frame
	void Update () {




	}

	void LateUpdate ()
	{
		// Early out if we don't have a target
		if (!target)
			return;

		// Height is eased toward target height plus offset each frame, so vertical jumps are
		// smoothed while z snaps.
		float wantedHeight = target.position.y + height;
		
		float currentHeight = transform.position.y;
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		
		// Outside the band the camera x is pinned to the edge; inside it, edges included, x follows.
		if(target.position.x > 0.7f){
			transform.position = target.position;
			// Camera sits distance units behind the target on world z, e.g. target z 50 and
			// distance 10 gives camera z 40.
			transform.position -= Vector3.forward * distance;
			transform.position = new Vector3 (0.7f, currentHeight, transform.position.z);
		}else if(target.position.x < -0.9f){
			transform.position = target.position;
			transform.position -= Vector3.forward * distance;
			transform.position = new Vector3 (-0.9f, currentHeight, transform.position.z);
		}else if(target.position.x >= -0.9f && target.position.x <= 0.7f){
			transform.position = target.position;
			transform.position -= Vector3.forward * distance;
			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
		}
	

	}



}
