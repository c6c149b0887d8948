/*
 * An empty script with no methods; two level-1 video actors carry it.
 */
using UnityEngine;

public class VideoShooting : MonoBehaviour {

}
