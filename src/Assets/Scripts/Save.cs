/*
 * An empty component; it adds no fields or behaviour.
 */
using UnityEngine;

public class Save : MonoBehaviour
{
}
