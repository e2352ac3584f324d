/*
 * A component that holds a particleDust reference; its Start and Update are empty.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class largeDustTrail : MonoBehaviour
{
    public GameObject particleDust;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
