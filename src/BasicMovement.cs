using UnityEngine;

public class BasicMovement : MonoBehaviour {

	public float x,y;
	public float Max = 4;
	public float Min = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		x = Input.GetAxis("Horizontal");
		y = Input.GetAxis("Vertical");
		// Vertical input only drives the scale change; forward speed stays fixed at 2 units per
		// second and horizontal drift is x units per second.
		float s = y*3*Time.deltaTime;
		transform.position += new Vector3(x*Time.deltaTime,0,2*Time.deltaTime);
		// The clamp runs after the growth step, so scale stays within Min and Max.
		transform.localScale+= new Vector3(s, s, s);
		transform.localScale = new Vector3(Mathf.Clamp(transform.localScale.x, Min, Max), Mathf.Clamp(transform.localScale.y, Min, Max), Mathf.Clamp(transform.localScale.z, Min, Max));
	}
}
