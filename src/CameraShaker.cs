/*
 * Shakes this object's transform around its starting local position. Begin_Camera_Shaker arms a
 * shake, Update jitters the position each frame while the duration drains, and then restores the
 * start position.
 */
using UnityEngine;




public class CameraShaker : MonoBehaviour
{
	float power_Shaker;
	float duration_Shaker;
	Transform camera_Trans;
	float slow_Down_Amount_Shaker;
	bool is_Camera_Shaker_Active;
	Vector3 start_Position;
	float initial_Duration;

	// Use this for initialization
	void Start () 
	{
		camera_Trans = gameObject.transform;
		start_Position = camera_Trans.localPosition;
		initial_Duration = duration_Shaker;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (is_Camera_Shaker_Active == true) {
						if (duration_Shaker > 0) {
								camera_Trans.localPosition = start_Position + Random.insideUnitSphere * power_Shaker;
								// Duration drains at slow_Down_Amount_Shaker per second; e.g.
								// duration 1 with slowdown 2 lasts half a second.
								duration_Shaker -= Time.deltaTime * slow_Down_Amount_Shaker;
						} else {
								is_Camera_Shaker_Active = false;
								duration_Shaker = initial_Duration;
								camera_Trans.localPosition = start_Position;
						}
				}
	}

	public void Begin_Camera_Shaker(float power , float duration , float slowDownAmount)
	{
		power_Shaker = power;
		duration_Shaker = duration;
		slow_Down_Amount_Shaker = slowDownAmount;
		is_Camera_Shaker_Active = true;
	}

	public void End_Camera_Shaker()
	{
		// Draining at 1000 per second ends the shake within a frame or two, letting Update restore
		// the start position.
		slow_Down_Amount_Shaker = 1000;
	}
}
