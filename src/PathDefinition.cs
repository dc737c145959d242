/*
 * Provides an endless back-and-forth walk over a list of waypoint transforms, and draws the path
 * as gizmo lines in the editor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PathDefinition : MonoBehaviour
{
    public Transform[] Points;

    public IEnumerator<Transform> GetPathsEnumerator()
    {
        if (Points == null || Points.Length < 1)
        {
            yield break;
        }

        var direction = 1;
        var index = 0;

        while (true)
        {
            yield return Points[index];

            // The direction flips at each end, so four points yield the indices 0, 1, 2, 3, 2, 1,
            // 0, 1 and so on.
            if (index <= 0)
            {
                direction = 1;
            }
            else if (index >= Points.Length - 1)
            {
                direction = -1;
            }

            // A single point wraps back to itself.
            index = (index + direction) % Points.Length;
        }
    }

    public void OnDrawGizmos()
    {
        if (Points == null || Points.Length < 2)
        {
            return;
        }

        // Needs at least two points and draws one segment between each consecutive pair, without
        // closing the loop.
        for (int index = 1; index < Points.Length; index++)
        {
            Gizmos.DrawLine(Points[index - 1].position, Points[index].position);
        }
    }
}
