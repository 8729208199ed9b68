// Stands in for the iTween tweening library (outside code): moves its object along path at speed while enabled.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public Vector3[] path = new Vector3[0];
	public float speed = 1;
	int point;

	void Update()
	{
		if (point >= path.Length)
			return;
		transform.position = Vector3.MoveTowards(transform.position, path[point], speed * Time.deltaTime);
		if (transform.position == path[point])
			point++;
	}
}
