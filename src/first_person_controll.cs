/*
 * Moves the object through its CharacterController using the Vertical and Horizontal input axes,
 * with gravity and a jump feeding a vertical speed that is kept between frames.
 */
using UnityEngine;

public class first_person_controll : MonoBehaviour
{
	private Transform transform;
	private CharacterController charactercontroller;

	public float verticalRotation = 0f;
	public float verticalVelociy = 0f;

	public float movmentSpeed=5f;
	public float mouseSensitivity=5f;
	public float upDownRange=40.0f;
	public float jumpSpeed = 20.0f;

	// Use this for initialization
	void Start ()
	{
		transform=GetComponent<Transform>();
		charactercontroller=GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		float forwardSpeed=Input.GetAxis("Vertical") * movmentSpeed;
		float sideSpeed=Input.GetAxis("Horizontal") * movmentSpeed;

		// On the ground the vertical speed starts again from rest, and gravity adds up every frame, so with
		// the default gravity a body falling from rest reaches about -9.81 after one second.
		if(charactercontroller.isGrounded)
		{
			verticalVelociy=0f;
		}
		verticalVelociy+=Physics.gravity.y*Time.deltaTime;

		if(Input.GetButtonDown("Jump") && charactercontroller.isGrounded)
		{
			verticalVelociy=jumpSpeed;
		}

		Vector3 speed= new Vector3(sideSpeed ,verticalVelociy,forwardSpeed);

		// Rotating the whole vector makes the input relative to the way the object faces.
		speed=transform.rotation * speed;

		charactercontroller.Move(speed*Time.deltaTime);
	}
}
