/*
 * AngleDir gives the sign of the cross product along up. Angle360 uses it to spread
 * Vector3.Angle's 0 to 180 result over 0 to 360, so a positive-side 90 becomes 270.
 */
using UnityEngine;

public class Angle : MonoBehaviour {
	public static float AngleDir(Vector3 fwd, Vector3 targetDir,Vector3 up) {
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		float dir = Vector3.Dot(perp, up);
		
		if (dir > 0f) {
			return 1.0f;
		} else if (dir < 0f) {
			return -1.0f;
		} else {
			return 0.0f;
		}
	}
	
	public static float Angle360 (Vector3 fwd, Vector3 targetDir, Vector3 up) {
		float angle = Vector3.Angle(fwd, targetDir);
		if (Angle.AngleDir(fwd, targetDir, up) == 1)
			return 360 - angle;
		else
			return angle;
	}
}
