using UnityEngine;

/// <summary>
/// Simple script that makes the object smoothly face the specified target.
/// </summary>

[AddComponentMenu("NGUI/Examples/Look At Target")]
public class LookAtTarget : MonoBehaviour
{
    public int level;
    
	public Transform target;
	Transform mTrans;

	/// <summary>
	/// How quickly the object will turn to face the specified target.
	/// </summary>

	public float speed = 8f;

	void Start()
    {
        target = GameObject.FindGameObjectWithTag("Target").transform;
		mTrans = transform;
	}

	void LateUpdate()
    {
        
        if (target != null)
        {
			var dir = target.position - mTrans.position;
			float mag = dir.magnitude;

			// Skips near-zero directions, which give no usable look rotation.
			if(mag > 0.001f)
			{
				Quaternion goal = Quaternion.LookRotation(dir);
				// Clamped so a long frame snaps to the goal; speed 8 over 0.05 s closes 40% of the
				// gap.
				mTrans.rotation = Quaternion.Slerp(mTrans.rotation, goal, Mathf.Clamp01(speed * Time.deltaTime));
			}
		}
	}
}
