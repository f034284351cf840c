/*
 * Spins the object each frame by speed degrees per second about the chosen axis, scaled by the
 * global time scale and staySpeed.
 */
using UnityEngine;

public class EnemyRotationAttachment : MonoBehaviour
{
	public DimensionType dimension;
	public float speed = 1000f;
	protected float _orgTimeScale = -1f;
	public float OrgTimeScale{set{_orgTimeScale=value;}}

	public void OrgUpdate( float staySpeed = 1f)
	{
		Vector3    axis    = Vector3.zero;
		float      ratio   = MainController.Instance.TimeScale * staySpeed;
		// Any positive value set through OrgTimeScale replaces the global scaling; the default of
		// -1 keeps it.
		if(_orgTimeScale > 0f)
		{
			ratio = _orgTimeScale;
		}

		switch( dimension)
		{
		case DimensionType.X:
			axis.x  += speed * Time.deltaTime * ratio;
			break;
		case DimensionType.Y:
			axis.y  += speed * Time.deltaTime * ratio;
			break;
		case DimensionType.Z:
			axis.z  += speed * Time.deltaTime * ratio;
			break;
		// FREE turns Y and Z by the same amount each frame.
		case DimensionType.FREE:
			axis.y  += speed * Time.deltaTime * ratio;
			axis.z  += speed * Time.deltaTime * ratio;
			break;

		}
		transform.Rotate( axis);
	}
}
