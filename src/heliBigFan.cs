using UnityEngine;

public class heliBigFan : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 10 degrees per frame about local Y, so 600 degrees per second at 60 fps.
		transform.Rotate(0,10,0);

	}
}
