/*
 * Handles the on-foot aiming mode, which runs whenever Control.by_auto_btn is hidden. The joystick
 * handle's offset from its start position, divided by 100, rotates this transform. While water is
 * on, fx_water shows and Control.waterbarcurrent drops by 10 each time timer reaches 1.
 * waterbutton is the UI hook that turns spraying on and off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Move_player : MonoBehaviour {
	public Control control;
	public Vector2 joy;
	public RectTransform joy1;
	public Vector2 joystart;
	public float speedMove = 100;
	public float speedRotation = 2;
	public Transform body;
	int type;
	public GameObject view;
	float vSpeed;
	Quaternion viewstart;

	public Cam cam;

	public bool water;
	public GameObject fx_water;

	float timer;
    bool oneshot;

    // Use this for initialization
    void Start()
    {
        // The handle must be at rest when Start runs, since every later offset is measured from
        // here.
        joystart = new Vector2(joy1.position.x, joy1.position.y);
        viewstart = view.transform.localRotation;
    }

	public void waterbutton(bool fire)
	{
		water = fire;
	}

	private void Update()
	{

		if (!control.Pause)
		{
			timer += Time.deltaTime;
		}
	}

	void FixedUpdate()
	{
		if (!control.by_auto_btn.activeSelf)
			{
                    
				float dx = (joy1.position.x - joystart.x)/100;
				float dy = (joy1.position.y - joystart.y)/100;

				if (control.waterbarcurrent > 0)
				{
					fx_water.SetActive(water);
				}

				timer += Time.deltaTime;
				// timer also grows in Update while unpaused, so the drain comes once both
				// increments together reach 1.
				if (water && timer>=1)
				{
					control.waterbarcurrent -= 10;
					timer = 0;
				}

                // An empty tank is clamped to 0 and forces spraying off.
                if (control.waterbarcurrent < 0)
                {
					control.waterbarcurrent = 0;
					water = false;
					fx_water.SetActive(water);
				}
				
				



				joy = new Vector2 (dx, dy);

				if (joy.x==0 && joy.y == 0)
				{
					 // With the handle exactly centered, rotation eases back toward the starting
					 // local rotation.
					 transform.localRotation = Quaternion.Lerp(transform.localRotation, viewstart, Time.deltaTime);
				}
				else
				{
					// eulerAngles.x reads 0–360, so looking above the horizon reads near 360 and
					// snaps to 39.9; outside 15–40 the frame snaps pitch instead of applying
					// input.
					if (transform.eulerAngles.x >= 15 && transform.eulerAngles.x <= 40)
					transform.Rotate(new Vector3(joy.y, joy.x, 0) * Time.deltaTime * speedRotation);
				else
				{
					if (transform.eulerAngles.x < 15)
					{
						transform.eulerAngles = new Vector3(15.01f, transform.eulerAngles.y, 0);
						
					}
					else if (transform.eulerAngles.x > 40)
					{
						transform.eulerAngles = new Vector3(39.9f, transform.eulerAngles.y, 0);
						
					}
				}



				// Roll is zeroed on every frame with input.
				transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
			}
        
			

			}
	}
}
