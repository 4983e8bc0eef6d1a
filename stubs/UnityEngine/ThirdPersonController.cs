// Stand-in for the Standard Assets' ThirdPersonController: only the walk speed and the current
// speed that force and ThirdPersonPushBodies read. Not the asset's code.
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class ThirdPersonController : MonoBehaviour
{
    public float walkSpeed = 2.0f;

    /// <summary>The horizontal speed of this object's CharacterController.</summary>
    public float GetSpeed()
    {
        var v = GetComponent<CharacterController>().velocity;
        return new Vector3(v.x, 0, v.z).magnitude;
    }
}
