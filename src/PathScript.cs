/*
 * Draws a chain of lines through this object's descendant transforms while the object is selected
 * in the editor. The lines follow the order that GetComponentsInChildren returns, and the object's
 * own transform is left out.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathScript : MonoBehaviour
{
    private List<Transform> path = null;

    private Color rayColor = Color.white;

    void OnDrawGizmosSelected()
    {
        Gizmos.color = rayColor;
        var pathTransforms = GetComponentsInChildren<Transform>();
        // The list is rebuilt on every gizmo draw, so added or removed children show at once.
        path = new List<Transform>();
        for (int i = 0; i < pathTransforms.Length; i++)
        {
            if (pathTransforms[i] != transform)
            {
                path.Add(pathTransforms[i]);
            }
        }
        for (int i = 0; i < path.Count; i++)
        {
            Vector3 pos = path[i].position;
            if (i > 0)
            {
                Vector3 prev = path[i - 1].position;
                Gizmos.DrawLine(prev, pos);
            }
        }
    }
}
