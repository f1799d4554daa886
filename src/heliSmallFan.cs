using UnityEngine;

public class heliSmallFan : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// 9 degrees per frame about local X, so 540 degrees per second at 60 fps.
		transform.Rotate(9,0,0);
	}
}
