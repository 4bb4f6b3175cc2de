/*
 * When a Player-tagged collider enters this trigger, the dog halts, spawns alert particles and
 * hands control to the seek behaviour by switching its sibling components on or off.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scr_DogPatroltoSeek : MonoBehaviour
{
    

    private UnityEngine.NavMeshAgent agent;
    private GameObject[] SeenEffects;
   

    // Use this for initialization
    void Start()
    {
        agent = GetComponent<UnityEngine.NavMeshAgent>();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Setting the destination to its own position stops the agent where it stands.
            agent.destination = agent.transform.position;

            SeenEffects = GameObject.FindGameObjectsWithTag("Seen");

            // The Seen marker is created only if no Seen-tagged object exists, while an Alerted
            // effect spawns on every detection.
            if (SeenEffects.Length < 1)
            {
                Instantiate(Resources.Load("Particles/Seen"), transform.position, transform.rotation);
            }

            Instantiate(Resources.Load("Particles/Alerted"), transform.position, transform.rotation);
            // Of the behaviours listed here, only Scr_DogSeektoAttack is left enabled.
            GetComponent<Scr_DogPatroltoSeek>().enabled = false;
            GetComponent<Scr_DogSeektoAttack>().enabled = true;
            GetComponent<Scr_DogAttacktoSeek>().enabled = false;
            GetComponent<Scr_NavmeshChasePlayer>().enabled = false;
            GetComponent<EnemyMelee>().enabled = false;
            GetComponent<Animator>().SetTrigger("Spot");
            GetComponent<Animator>().SetBool("Walk", false);
        }

    }


}
