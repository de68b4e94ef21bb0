/*
 * Drives a camera that follows a target. After each frame's updates, it snaps its local rotation
 * to one of three preset Euler angle sets and eases its world position toward the target plus the
 * matching offset. The static CamActivated picks the preset and is shared by every instance; any
 * value other than 1, 2 or 3 leaves the transform untouched. Start caches the transform that
 * LateUpdate reads.
 */
using UnityEngine;
using System;

[Serializable()]
public class camera_lock_at : MonoBehaviour
{
	public Transform target;
	/// <summary>
	/// This is a per-second lerp factor, not a duration: t = deltaTime * smoothTime, so at 0.3 and
	/// 50 fps each frame closes 0.6% of the remaining gap. Larger values follow faster.
	/// </summary>
	public float smoothTime = 0.3f;
	
	public Vector3 Cam01LockAt;
	public Vector3 Cam01Offset;
	public Vector3 Cam02LockAt;
	public Vector3 Cam02Offset;
	public Vector3 Cam03LockAt;
	public Vector3 Cam03Offset;
	
	[NonSerializedAttribute()]
	public static int CamActivated = 1;
	
	private Transform thisTransform;
	private Vector2 velocity;
	
	public virtual void Start()
	{
		thisTransform = transform;
	}
	
	public virtual void LateUpdate()
	{
		Vector3 angles;
		if (CamActivated == 1)
		{
			// The rotation is snapped, not eased; the three axis writes together set the local
			// angles to Cam01LockAt.
			angles = thisTransform.localEulerAngles;
			angles.x = Cam01LockAt.x;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.y = Cam01LockAt.y;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.z = Cam01LockAt.z;
			thisTransform.localEulerAngles = angles;
			// Mathf.Lerp clamps t to 1, so a frame long enough to give t ≥ 1 jumps straight to the
			// target plus offset.
			thisTransform.position = new Vector3(Mathf.Lerp(thisTransform.position.x, target.position.x + Cam01Offset.x, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.y, target.position.y + Cam01Offset.y, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.z, target.position.z + Cam01Offset.z, Time.deltaTime * smoothTime));
		}
		if (CamActivated == 2)
		{
			angles = thisTransform.localEulerAngles;
			angles.x = Cam02LockAt.x;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.y = Cam02LockAt.y;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.z = Cam02LockAt.z;
			thisTransform.localEulerAngles = angles;
			thisTransform.position = new Vector3(Mathf.Lerp(thisTransform.position.x, target.position.x + Cam02Offset.x, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.y, target.position.y + Cam02Offset.y, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.z, target.position.z + Cam02Offset.z, Time.deltaTime * smoothTime));
		}
		if (CamActivated == 3)
		{
			angles = thisTransform.localEulerAngles;
			angles.x = Cam03LockAt.x;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.y = Cam03LockAt.y;
			thisTransform.localEulerAngles = angles;
			angles = thisTransform.localEulerAngles;
			angles.z = Cam03LockAt.z;
			thisTransform.localEulerAngles = angles;
			thisTransform.position = new Vector3(Mathf.Lerp(thisTransform.position.x, target.position.x + Cam03Offset.x, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.y, target.position.y + Cam03Offset.y, Time.deltaTime * smoothTime), Mathf.Lerp(thisTransform.position.z, target.position.z + Cam03Offset.z, Time.deltaTime * smoothTime));
		}
	}
	
	public virtual void Main()
	{
	}
}
