using UnityEngine;

/// <summary>
/// Holds two AudioSource references set in the Inspector, with no behaviour.
/// </summary>
public class jkldhd : MonoBehaviour {
	 
	public AudioSource first;
	public AudioSource second;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
