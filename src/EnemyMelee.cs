/*
 * Declares an empty MonoBehaviour, so any message sent to it does nothing.
 */
using UnityEngine;

public class EnemyMelee : MonoBehaviour
{
}
