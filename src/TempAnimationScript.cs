using UnityEngine;

public class TempAnimationScript : MonoBehaviour {
	public float timer;
	public bool Ani;
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counts frames, not seconds, while the brick sits exactly at z = 1; the 11th such frame
		// sends it back to its start.
		if (gameObject.transform.position.z == 1f)
		{
			timer += 1;
			Ani = true;
		}
		if (timer > 10) 
		{ // This is so the brick return won't be too quick
			if (gameObject.transform.position.z == 1f)
			{
				if(Ani)
				{
					gameObject.transform.position = new Vector3(4.0f, -6.3f, -2f);
					Ani = false;
					timer = 0f;
				}
			}
		}
	}
}
