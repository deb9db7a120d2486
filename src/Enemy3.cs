using UnityEngine;

/// <summary>
/// Start and Update are empty, so attaching this changes no behaviour.
/// </summary>
public class Enemy3 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
