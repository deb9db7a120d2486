/*
 * Draws a minimap in OnGUI. A background texture is drawn first, then a small square for every
 * object tagged tagFilter, then a square using blip2 for every object tagged "Dead". Each blip is
 * placed by turning the target's offset from centerObject into polar form, rotating it by
 * centerObject's yaw and scaling it into screen pixels around mapCenter.
 */
using UnityEngine;

public class radarCheck : MonoBehaviour {
	public Texture blip;
	public Texture blip2;
	 
	public Texture radarBG;
	public Transform centerObject;
	public float mapScale = 0.30f;
	public Vector2 mapCenter = new Vector2(50.0f, 50.0f);
	public string tagFilter = "Enemy1";
	public float maxDist = 150.0f;
	
	void OnGUI() 
	{
		// The 150-pixel background is offset by 26 and 24 so that mapCenter falls inside it rather
		// than at its corner.
		GUI.DrawTexture(new Rect(mapCenter.x-26, mapCenter.y-24, 150, 150), radarBG);
		DrawBlipsFor(tagFilter);
		DrawBlipsFor2(tagFilter);
	}
	
	void DrawBlipsFor(string tagName) 
	{ 
		// Live enemies carry tagFilter ("Enemy1"); DrawBlipsFor2 draws those retagged "Dead" with blip2.
		GameObject[] gos = GameObject.FindGameObjectsWithTag(tagName);
		foreach (GameObject go in gos) 
		{ 
			drawBlip(go, blip); 
		} 
	}
	
	void drawBlip(GameObject go, Texture aTexture) 
	{
		Vector3 centerPos = centerObject.position;
		Vector3 targetPos = go.transform.position;
		float dist = Vector3.Distance(centerPos, targetPos);
		float changeX = centerPos.x - targetPos.x;
		float changeZ = centerPos.z - targetPos.z;
		// For example, a target 10 units straight ahead along +z with a yaw of 0 gives atan2(0,
		// -10) = 180 degrees, minus 270 equals -90. That yields newX = 0 and newY = -10 × 0.3 =
		// -3, so the blip sits 3 pixels above mapCenter, since GUI y grows downward.
		float angle = (Mathf.Atan2(changeX, changeZ) * Mathf.Rad2Deg -270 - centerObject.eulerAngles.y);
		float newX = dist * Mathf.Cos(angle * Mathf.Deg2Rad);
		float newY = dist * Mathf.Sin(angle * Mathf.Deg2Rad);
		
		newX *= mapScale;
		newY *= mapScale; 
		
		// Targets farther than maxDist are skipped, although their position is still computed.
		if (dist <= maxDist)
		{GUI.DrawTexture(new Rect(mapCenter.x + newX, mapCenter.y + newY, 10, 10), aTexture);} 
	}

	void DrawBlipsFor2(string tagName) 
	{ 
		// The tag is fixed to "Dead", so the argument passed in does not affect which objects are
		// found.
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Dead");
		foreach (GameObject go in gos) 
		{ 
			drawBlip2(go, blip2); 
		} 
	}
	
	void drawBlip2(GameObject go, Texture aTexture) 
	{
		Vector3 centerPos = centerObject.position;
		Vector3 targetPos = go.transform.position;
		float dist = Vector3.Distance(centerPos, targetPos);
		float changeX = centerPos.x - targetPos.x;
		float changeZ = centerPos.z - targetPos.z;
		// This uses the same projection as drawBlip, so dead and live blips share one coordinate
		// frame.
		float angle = (Mathf.Atan2(changeX, changeZ) * Mathf.Rad2Deg -270 - centerObject.eulerAngles.y);
		float newX = dist * Mathf.Cos(angle * Mathf.Deg2Rad);
		float newY = dist * Mathf.Sin(angle * Mathf.Deg2Rad);
		
		newX *= mapScale;
		newY *= mapScale; 
		
		if (dist <= maxDist)
		{GUI.DrawTexture(new Rect(mapCenter.x + newX, mapCenter.y + newY, 10, 10), aTexture);} 
	}
}
