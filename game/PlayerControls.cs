/*
 * Each frame, moves a CharacterController along the object's local right axis, with speed scaled
 * by device tilt; acceleration.y of -0.5 gives -7.5, which moves it backward.
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent (typeof(CharacterController))]
public class PlayerControls : MonoBehaviour
{
    public float speed = 15.0f;
    public float rotateSpeed = 6f;


    void Start()
    {
     
    }

    void Update()
    {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        var forward = transform.TransformDirection(Vector3.right);
        var curSpeed = speed * Input.acceleration.y;
        controller.SimpleMove(forward * curSpeed);
    }
}
