/*
 * Wanders forward at a fixed speed with random turns, faces a Player inside its trigger and
 * reverses when it hits a wall.
 */
using UnityEngine;
using UnityEngine.UI;


public class Scr_NavmeshChasePlayer : MonoBehaviour
{
    public Vector3 click_position;
    public int speed = 5;

    // Use this for initialization
    void Start()
    {
        GetComponent<Animator>().SetBool("Walk", false);
        GetComponent<Animator>().SetBool("Patrol", true);
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);

        // Zeroing pitch and roll keeps movement level after LookAt tilts toward a player at a
        // different height.
        Vector3 newRotation = transform.eulerAngles;
        newRotation.x = 0.0f;
        newRotation.z = 0.0f;
        transform.eulerAngles = newRotation;


        // Integer Random.Range excludes its upper bound, so values 0 and 1 give a 2% chance per
        // frame of turning between -45 and 44 degrees.
        if (Random.Range(0, 100) < 2)
        {
            transform.Rotate(Vector3.up * Random.Range(-45, 45));
        }

    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            
            transform.LookAt(other.transform.position);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Wall")
        {
            
           // A half turn about the vertical axis sends it back the way it came.
           transform.Rotate(Vector3.up * 180);
        }
    }

}
