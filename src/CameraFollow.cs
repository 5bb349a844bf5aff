/*
 * Each physics step moves the camera a hassaslik fraction toward Hedef plus offset, with x pinned
 * at zero.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{

	public Transform Hedef;

	public Vector3 offset;

	public float hassaslik = 0.125f;

	private void Start()
	{

	}

	private void FixedUpdate()
	{

			Vector3 hedefKonum = Hedef.position + offset;
			transform.position = Vector3.Lerp(transform.position, new Vector3(0f, hedefKonum.y, hedefKonum.z), hassaslik);

	}
}
