// Stand-in for the BezierCurve component: one Bézier curve of the control points it holds, in its
// own local space, evaluated in world space.
using UnityEngine;

public class BezierCurve : MonoBehaviour
{
    public Vector3[] points = new Vector3[0];

    /// <summary>The point at t, from 0 (the first control point) to 1 (the last), by de Casteljau's steps.</summary>
    public Vector3 GetPointAt(float t)
    {
        if (points.Length == 0) return transform.position;
        Vector3[] p = (Vector3[])points.Clone();
        for (int n = p.Length - 1; n > 0; n--)
            for (int i = 0; i < n; i++) p[i] = Vector3.Lerp(p[i], p[i + 1], t);
        return transform.TransformPoint(p[0]);
    }
}
