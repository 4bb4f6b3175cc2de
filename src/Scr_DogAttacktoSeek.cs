/*
 * Declares an empty MonoBehaviour with no methods, so messages reach nothing here.
 */
using UnityEngine;

public class Scr_DogAttacktoSeek : MonoBehaviour
{
}
