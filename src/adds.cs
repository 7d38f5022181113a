/*
 * Three public parameterless methods, usable as UI button click events, each hand a fixed store
 * page address to Application.OpenURL; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

using Heyzap;
using UnityEngine.Advertisements;
using Soomla;
using com.ZalnoRo;
using admob;






public class adds : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public void Drift()
	{
		Application.OpenURL ("https://store.example/apps/details?id=drift");
	}

	public void Bike()
	{
		Application.OpenURL ("https://store.example/apps/details?id=bike");
	}
	public void car()
	{
		Application.OpenURL ("https://store.example/apps/details?id=car");
	}


}
