/*
 * When the character controller touches a non-kinematic rigidbody on an allowed layer, this sets
 * that body's horizontal velocity from the move direction and the controller's capped speed.
 */
using UnityEngine;
using System;


[Serializable]
[RequireComponent (typeof(ThirdPersonController))]
public class ThirdPersonPushBodies : MonoBehaviour
{
	public float pushPower = 0.5f;
	public LayerMask pushLayers = -1;
	private ThirdPersonController controller;
	
	void Start () {
		controller = (ThirdPersonController)GetComponent(typeof(ThirdPersonController));
	}
	
	void OnControllerColliderHit (ControllerColliderHit hit) 
	{
		Rigidbody body = hit.collider.attachedRigidbody;

		if (body == null || body.isKinematic)
			return;

	
		// Layer 8 gives mask 256; the default pushLayers of -1 has every bit set, so all layers
		// pass.
		var bodyLayerMask = 1 << body.gameObject.layer;
		if ((bodyLayerMask & pushLayers.value) == 0)
			return;
		
		// Hits that move mostly downward do not push the body.
		if (hit.moveDirection.y < -0.3F)
			return;
		
		Vector3 pushDir = new Vector3 (hit.moveDirection.x, 0, hit.moveDirection.z);
		
		body.velocity = pushDir * pushPower * Mathf.Min(controller.GetSpeed(), controller.walkSpeed);
	} 
}
