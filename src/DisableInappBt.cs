/*
 * Shows this object's Button and Image while the saved CAN_SHOW_ADS is 0 or unset, and hides both
 * when it is 1; other values leave them unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableInappBt : MonoBehaviour {

	void Start () 
	{
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0)
		{
			this.gameObject.GetComponent<Button> ().enabled = true;
			this.gameObject.GetComponent<Image> ().enabled = true;
		}else if(PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 1)
		{
			this.gameObject.GetComponent<Button> ().enabled = false;
			this.gameObject.GetComponent<Image> ().enabled = false;
		}
	}

}
