using UnityEngine;

public class TouchInput : MonoBehaviour {
	// In TouchPhase's order
	private static string[] messages = { "OnTouchDown", "OnTouchStay", "OnTouchStay", "OnTouchUp", "OnTouchExit" };

	// Update is called once per frame
	void Update () 
	{
		// Each button under a touch hears of it
		foreach (Touch touch in Input.touches)
		{
			foreach (GUIText button in FindObjectsOfType(typeof(GUIText)))
			{
				if (button.HitTest(touch.position))
				{
					button.gameObject.SendMessage(messages[(int)touch.phase], SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
