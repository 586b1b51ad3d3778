/*
 * Samples a curve through every control point, with pointsPerSegment evenly spaced steps of t on
 * each span between neighbours, plus the last point.
 */
using UnityEngine;

///<summary>
///A Catmull-Rom spline through its control points. RealTimeCinema walks actors along GetPoints().
///</summary>
public class CatmullRomSpline : MonoBehaviour
{
	public Transform[] controlPoints;
	public int pointsPerSegment = 10;

	public Vector3[] GetPoints()
	{
		int count = controlPoints.Length;

		// With fewer than two points there is no span, so positions come back as they are; zero
		// points give an empty array.
		if(count < 2)
		{
			Vector3[] single = new Vector3[count];
			for(int i = 0; i < count; i++)
				single[i] = controlPoints[i].position;
			return single;
		}

		// Example: 4 control points and 10 per segment give 3 * 10 + 1 = 31 points.
		Vector3[] points = new Vector3[(count - 1) * pointsPerSegment + 1];
		int index = 0;

		for(int i = 0; i < count - 1; i++)
		{
			// On the end spans the missing neighbour is the span's own end point, because the
			// index is clamped to the array.
			Vector3 p0 = controlPoints[Mathf.Max(i - 1, 0)].position;
			Vector3 p1 = controlPoints[i].position;
			Vector3 p2 = controlPoints[i + 1].position;
			Vector3 p3 = controlPoints[Mathf.Min(i + 2, count - 1)].position;

			for(int j = 0; j < pointsPerSegment; j++)
			{
				points[index++] = PointOnSegment(p0, p1, p2, p3, (float)j / pointsPerSegment);
			}
		}

		// t stops just below 1 on each span, so the final control point is added here.
		points[index] = controlPoints[count - 1].position;

		return points;
	}

	Vector3 PointOnSegment(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
	{
		float t2 = t * t;
		float t3 = t2 * t;

		return 0.5f * ((2.0f * p1) +
			(-p0 + p2) * t +
			(2.0f * p0 - 5.0f * p1 + 4.0f * p2 - p3) * t2 +
			(-p0 + 3.0f * p1 - 3.0f * p2 + p3) * t3);
	}
}
