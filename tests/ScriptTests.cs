/*
 * Three xUnit tests each rebuild Host's static scene, then drive it by taps or direct SendMessage
 * calls and check animator parameters, positions, yaw, tagged spawned objects and which dog
 * Behaviours are enabled.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void TapSendsThePlayerToTheGroundButNotToItself()
    {
        Host.Build();
        Host.Tap(0, 40);
        Assert.True(Host.player.GetComponent<Animator>().parameters["Walk_1"]);
        // Once the player stands at (0,6), its own collider, top at y 1, outranks the ground for
        // the stub raycast; the test expects no move and a single TapEffect.
        Host.Tap(0, 6);
        Host.Tap(0, 6);
        Assert.Equal(0, (new Vector3(0, 0, 6) - Host.player.transform.position).sqrMagnitude, 4);
        Assert.Single(GameObject.FindGameObjectsWithTag("TapEffect"));
    }

    [Fact]
    public void DogPatrolsTurnsAtWallsAndLooksAtThePlayer()
    {
        Host.Build();
        Transform dog = Host.dog.transform;
        // Nonzero x and z tilts, which the later check expects to be cleared.
        dog.eulerAngles = new Vector3(10, 90, 20);
        Host.dog.SendMessage("OnTriggerEnter", new GameObject { tag = "Wall" }.AddComponent<Collider>());
        Assert.Equal(270, dog.eulerAngles.y, 3);
        Host.dog.SendMessage("Update");
        // At yaw 270 Translate maps (0,0,d) to (-d,0,0), so the expected x of -0.1 fits a forward
        // step of 0.1.
        Assert.Equal(0, (new Vector3(-0.1f, 0, 8) - dog.position).sqrMagnitude, 4);
        Assert.Equal((0f, 0f), (dog.eulerAngles.x, dog.eulerAngles.z));
        // The player sits at the origin, straight ahead along +z, so facing it means yaw 0.
        dog.position = new Vector3(0, 0, -5);
        Host.dog.SendMessage("OnTriggerStay", Host.player.GetComponent<Collider>());
        Assert.Equal(0, dog.eulerAngles.y, 3);
    }

    [Fact]
    public void SpottingThePlayerHandsTheDogToItsSeekBehaviour()
    {
        Host.Build();
        GameObject dog = Host.dog;
        // Agent, chase, patrol to seek, seek to attack, attack to seek, melee.
        bool[] Enabled() => dog.components.OfType<Behaviour>().Select(b => b.enabled).ToArray();
        dog.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
        Assert.Equal(new[] { true, true, true, false, true, true }, Enabled());
        dog.SendMessage("OnTriggerEnter", Host.player.GetComponent<Collider>());
        Assert.Equal(new[] { true, false, false, true, false, false }, Enabled());
        Assert.True(dog.GetComponent<Animator>().parameters["Spot"]);
        Assert.Single(GameObject.FindGameObjectsWithTag("Seen"));
        Assert.Equal(0, (dog.transform.position - dog.GetComponent<NavMeshAgent>().destination).sqrMagnitude, 4);
    }
}
