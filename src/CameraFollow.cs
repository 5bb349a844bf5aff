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

			Vector3 v = this.Hedef.position + this.offset;
			Vector3 a = Vector3.Lerp(base.transform.position, new Vector3(0f, v.y, v.z), this.hassaslik);
			base.transform.position = a;

	}
}
