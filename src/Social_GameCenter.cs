/*
 * A MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class Social_GameCenter : MonoBehaviour
{
}
