/*
 * Moves the object over a NavMesh toward clicked points and drives its walk animation. Start sets
 * goal to the current position, so the agent stays put until a click. Update then reassigns the
 * destination from goal each frame and clears Walk_1 on arrival.
 */
using UnityEngine;

public class Scr_DashingColor : MonoBehaviour
{
    private RaycastHit hit;
    private Vector3 goal;
    private UnityEngine.NavMeshAgent agent;
    private Transform myTransform;
    private GameObject[] TapEffects;


       void Awake()
    {
        myTransform = transform;
    }

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<Renderer>().material.color = Color.yellow;
        goal = transform.position;
        agent = GetComponent<UnityEngine.NavMeshAgent>();
    }

    // Update is called once per frame
    void Update() {
        agent.speed = 10;
        Instantiate(Resources.Load("Particles/Dodging"), transform.position, transform.rotation);
        if (Input.GetMouseButton(0))
        {
            
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Clicks on its own collider are ignored, and only a Player-tagged object responds.
            // Holding the button retargets the goal every frame.
            if (Physics.Raycast(ray, out hit) && hit.collider.transform != transform &&gameObject.tag == "Player")
            {

                goal = hit.point;
                GetComponent<Animator>().SetBool("Walk_1", true);
                TapEffects = GameObject.FindGameObjectsWithTag("TapEffect");

                // A marker is spawned only when no TapEffect-tagged object exists, so holding the
                // button doesn't stack them.
                if (TapEffects.Length < 1)
                {
                    
                    Instantiate(Resources.Load("Particles/TapEffect"), hit.point, transform.rotation);
                }
                GetComponent<Animator>().SetTrigger("Walk");
            

            }

        }

        agent.destination = goal;

        if (!agent.pathPending && agent.remainingDistance <= agent.stoppingDistance)
        {
            // Walk_1 stays on while a path is pending, or while the agent still has a path and is
            // moving within stopping distance.
            if (!agent.hasPath || agent.velocity.sqrMagnitude == 0f)
            {
                GetComponent<Animator>().SetBool("Walk_1", false);
            }
        }
        if (myTransform.position == goal)
        {
            GetComponent<Animator>().SetBool("Walk_1", false);
        }
    }


}
