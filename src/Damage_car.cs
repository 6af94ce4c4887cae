/*
 * Tracks a car's health from 500 and adds one fire effect once it falls under 200. For the car
 * whose Cameras.name_car matches Control.name_car, it also scales the life bar and ends the
 * session when health goes below zero. Each trigger contact lowers health by one unless the other
 * collider has one of the listed names. A Water trigger sets health to 0 and ends the session at
 * once.
 */
using UnityEngine;

public class Damage_car : MonoBehaviour {
	public int health;
	public Control control;
	public Cameras cameras;
	public AudioClip hit;
	public AudioSource damage_audio;
    bool oneshot;
	// Use this for initialization
	void Start () {
		health = 500;
		cameras = GetComponent<Cameras> ();
		control = FindObjectOfType<Control> ();
	}
	
	// Update is called once per frame
	void Update () {

        //Пожар при мал кол-ве
        
        if (health < 200)
        {
            if (!oneshot)
            {
                GameObject fire = Instantiate(Resources.Load("fx_fire"), transform.position+new Vector3(0,0,2), Quaternion.identity) as GameObject;
                fire.transform.parent = transform;
            }
            oneshot = true;

        }
       

        if (control.name_car == cameras.name_car) {
			// Bar scale is health over 500, e.g. 250 gives 0.5.
			control.life_bar.transform.localScale = new Vector3 (health/500f, 0.5f, 1);
			if (health < 0) {
				
				// Once end_menu is shown this branch is skipped, so the explosion spawns once.
				if (!control.Replay && !control.Quit && !control.end_menu.activeSelf) {
					GameObject exp = (GameObject)Instantiate (Resources.Load ("Explosion", typeof(GameObject)));
					exp.transform.position = transform.position;
					control.Pause = true;
					Time.timeScale = 0;
					control.end_menu.SetActive (true);
					FindObjectOfType<GameController> ().Replay ();
				}

			}
		}
	}



    private void OnTriggerEnter(Collider other)
    {
        
        if (other.name == "Water")
        {

            // Health 0 does not meet Update's below-zero test.
            health = 0;
            GameObject exp = (GameObject)Instantiate(Resources.Load("Explosion", typeof(GameObject)));
            exp.transform.position = transform.position;
            control.Pause = true;
            Time.timeScale = 0;
            control.end_menu.SetActive(true);
        }

        

        if (other.name != "road" && other.name != "Terrain_land" && other.name != "point_man" && other.name != "point_car" && other.name != "res_man" && other.name != "res_car" && other.name != "Car_detected" && other.name != "ai_man") {
			health --;
			damage_audio.PlayOneShot (hit);
		}
	}

}
