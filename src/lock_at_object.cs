/*
 * Eases this object's world position toward the target plus a fixed per-axis offset after each
 * frame's updates, leaving rotation alone. Start caches the transform that LateUpdate uses.
 */
using UnityEngine;
using System;

[Serializable()]
public class lock_at_object : MonoBehaviour
{
	public Transform target;
	public float smoothTime;
	public float xOffset;
	public float yOffset;
	public float zOffset;
	
	private Transform thisTransform;
	private Vector2 velocity;
	
	public lock_at_object()
	{
		smoothTime = 0.3f;
		xOffset = 1f;
		yOffset = 1f;
		zOffset = 1f;
	}
	
	public virtual void Start()
	{
		thisTransform = transform;
	}
	
	public virtual void LateUpdate()
	{
		// Each axis moves deltaTime * smoothTime of its remaining gap, for example 0.006 at 50
		// fps, with the factor clamped to 1.
		thisTransform.position = new Vector3(Mathf.Lerp(thisTransform.position.x, target.position.x + xOffset, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.y, target.position.y + yOffset, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.z, target.position.z + zOffset, Time.deltaTime * smoothTime));
	}
	
	public virtual void Main()
	{
	}
}
