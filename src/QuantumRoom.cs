/*
 * Holds a room's active flag and collects its child doors at start.
 */
using UnityEngine;

public class QuantumRoom : MonoBehaviour
{
    public bool Active;
    public QuantumDoor[] Doors {
        get;
        set;
    }

    void Start () {
        Doors = gameObject.GetComponentsInChildren<QuantumDoor>();
    }

    void Update () {
    }
}
