/*
 * An empty MonoBehaviour whose only state is the inherited enabled flag, which Host prints.
 */
using UnityEngine;

public class Scr_DogSeektoAttack : MonoBehaviour
{
}
