/*
 * An empty component flagged to run in the editor as well as in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MeshCombiner : MonoBehaviour
{
}
