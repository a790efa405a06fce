/*
 * Each frame inverts the grandparent's x/y scale, so a scale of 2 gives 0.5.
 */
using UnityEngine;

public class RetainNormalScale : MonoBehaviour
{
    void Update()
    {
        transform.localScale = new Vector3(1 / transform.parent.parent.localScale.x, 1 / transform.parent.parent.localScale.y, 1);
    }
}
