using UnityEngine;

public class MineCollider : MonoBehaviour {
	public static int triger;
	public static int startdiffuse;
	public static bool cameradetect;
	// Use this for initialization
	void Start () {
		// The statics keep their values across scene loads, so they are cleared when the mine
		// starts.
		triger=0;
					startdiffuse=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		/// <summary>
		/// This runs every physics step while a collider stays inside. A non-player collider clears
		/// startdiffuse but leaves triger set.
		/// </summary>
		void OnTriggerStay(Collider other){
				if(other.gameObject.tag=="Player")
				{
						triger=1;
						startdiffuse=1;
			Debug.Log (startdiffuse);
			
				}
			else	{
					startdiffuse=0;
			}
		
	}
}
