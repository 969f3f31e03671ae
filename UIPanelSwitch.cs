/*
 * Enables or disables every BoxCollider in this object's hierarchy as one group. Start collects
 * them once by walking the transform tree, and SetCollider sets all of them together.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPanelSwitch : MonoBehaviour
{
    List<BoxCollider> colliders;
    bool todo = false;
    bool state;

    void Start()
    {
        // The list is built only in Start, so colliders added to the hierarchy later are not
        // switched.
        this.colliders = new List<BoxCollider>();
        GetColliders(this.transform);
    }

    void Update()
    {
        if (this.todo)
        {
            this.todo = false;
            this.SetCollider(state);
        }
    }

    void GetColliders(Transform t)
    {
        if (t != null)
        {
            BoxCollider c = t.GetComponent<BoxCollider>();
            if (c != null)
                colliders.Add(c);

            // The recursion visits every child, active or not, so colliders on inactive children
            // are collected too.
            for (int i = 0; i < t.childCount; i++)
                GetColliders(t.GetChild(i));
        }
    }

    public void SetCollider(bool bEnable)
    {
        // Before Start has collected the colliders the request is held and reapplied each Update
        // until they exist.
        if (this.colliders != null)
        {
            foreach (var c in colliders)
                c.enabled = bEnable;
        }
        else
        {
            this.todo = true;
            this.state = bEnable;
        }
    }
}
