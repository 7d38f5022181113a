using UnityEngine;
using UnityEngine.UI;

using Heyzap;
using UnityEngine.Advertisements;
using Soomla;
using com.ZalnoRo;
using admob;






/// <summary>
/// Empty component; attaching it has no effect.
/// </summary>
public class addds : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

}
