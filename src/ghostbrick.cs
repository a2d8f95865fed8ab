using UnityEngine;

public class ghostbrick : MonoBehaviour {
	private float x = 0.2f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// From x = 0 the ghost moves 0.2 left per frame, passing -5 at about frame 27.
		x -= 0.2f;
		this.gameObject.transform.position = new Vector3(x, this.gameObject.transform.position.y, -1f);

		if (this.gameObject.transform.position.x < -5f)
		{
			Destroy(this.gameObject);
		}    
    }
}
