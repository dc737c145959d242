/*
 * Moves its object along a PathDefinition's points. Start takes the first point from the path's
 * enumerator and puts the object on it. Each Update that is not paused then steps toward the
 * current point at speed units a second, and moves the enumerator on once the object is within
 * maxDistanceToGoal of that point.
 */
using UnityEngine;
using System.Collections.Generic;

public class FollowPath : MonoBehaviour
{
    public PathDefinition path;

    public float speed = 1f;

    public float maxDistanceToGoal = 0.1f;

    public bool paused;

    private IEnumerator<Transform> currentPoint;

    // Use this for initialization
    void Start()
    {
        this.currentPoint = this.path.GetPathsEnumerator();
        this.currentPoint.MoveNext();
        this.transform.position = this.currentPoint.Current.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.paused)
        {
            return;
        }

        Vector3 goal = this.currentPoint.Current.position;
        this.transform.position = Vector3.MoveTowards(this.transform.position, goal, this.speed * Time.deltaTime);

        // Close enough: head for the next point.
        if ((goal - this.transform.position).magnitude <= this.maxDistanceToGoal)
        {
            this.currentPoint.MoveNext();
        }
    }
}
