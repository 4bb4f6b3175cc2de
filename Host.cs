// Plays the Unity engine's part: builds the scene, runs the frames, passes on the taps.
using UnityEngine;

public static class Host
{
    public static GameObject player, dog;

    public static void Build()
    {
        // The GameObject constructor adds to this static list, so clearing it keeps repeated
        // builds from stacking objects.
        GameObject.scene.Clear();
        // Ground: a flat 100 by 100 collider at the origin, hit by any downward ray within 50 of
        // it on x and z.
        new GameObject().AddComponent<Collider>().size = new Vector3(100, 0, 100);
        player = new GameObject { tag = "Player" };
        player.AddComponent<Collider>().size = new Vector3(1, 2, 1);
        player.AddComponent<Renderer>();
        player.AddComponent<Animator>();
        player.AddComponent<NavMeshAgent>();
        player.AddComponent<Scr_DashingColor>();
        dog = new GameObject();
        dog.transform.position = new Vector3(0, 0, 8);
        dog.transform.Rotate(Vector3.up * 180);
        dog.AddComponent<Animator>();
        dog.AddComponent<NavMeshAgent>();
        dog.AddComponent<Scr_NavmeshChasePlayer>();
        dog.AddComponent<Scr_DogPatroltoSeek>();
        // SendMessage skips disabled Behaviours, so this one gets no messages until enabled.
        dog.AddComponent<Scr_DogSeektoAttack>().enabled = false;
        dog.AddComponent<Scr_DogAttacktoSeek>();
        dog.AddComponent<EnemyMelee>();
        player.SendMessage("Awake");
        dog.SendMessage("Awake");
        player.SendMessage("Start");
        dog.SendMessage("Start");
    }

    public static void Tap(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        // 100 frames of 0.02 seconds, two simulated seconds, with the button down only on the
        // first.
        for (int frame = 0, near = 0; frame < 100; frame++)
        {
            Input.buttons[0] = frame == 0;
            // Iterates a copy, since an Update that instantiates adds to the scene list.
            foreach (var o in GameObject.scene.ToArray())
            {
                o.SendMessage("Update");
            }
            // near counts consecutive frames within 3 units (squared distance at most 9),
            // resetting to 0 when apart: the first such frame sends OnTriggerEnter, later ones
            // OnTriggerStay.
            near = (player.transform.position - dog.transform.position).sqrMagnitude <= 9 ? near + 1 : 0;
            if (near > 0)
            {
                dog.SendMessage(near == 1 ? "OnTriggerEnter" : "OnTriggerStay", player.GetComponent<Collider>());
            }
        }
    }

    public static void Main(string[] args)
    {
        Build();
        foreach (var arg in args)
        {
            var point = arg.Split(',');
            Tap(float.Parse(point[0]), float.Parse(point[1]));
            System.Console.WriteLine($"tap {arg}: player {player.transform.position}, dog {dog.transform.position}, spotted: {dog.GetComponent<Scr_DogSeektoAttack>().enabled}");
        }
    }
}
