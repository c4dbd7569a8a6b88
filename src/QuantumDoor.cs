/*
 * Entering a door's trigger swaps in another room: a random door of an inactive room is chosen,
 * the two rooms become the only active ones, and the new room is moved so its door meets this one,
 * with both doors left inactive. Rooms and Owner come from Start, so triggers rely on it having
 * run.
 */
using System;
using System.Linq;
using UnityEngine;

public class QuantumDoor : MonoBehaviour {
    public bool Active = true;

    public QuantumRoom[] Rooms
    {
        get;
        set;
    }
    public QuantumRoom Owner {
        get;
        set;
    }

	// Use this for initialization
	void Start () {
	    Rooms = FindObjectsOfType<QuantumRoom>();
        Owner = GetComponentInParent<QuantumRoom>();
	}
	
	// Update is called once per frame
	void Update () {
	}

    private void OnTriggerEnter(Collider other) {
        if (Active) {
            var doors = Rooms.SelectMany(r => r.Doors, (r, d) => new {r, d}).Where(b => !b.r.Active && b.r != Owner).Select(b => b.d).ToList();
            // Random.value can be 1, and the modulo wraps that back into range: with 4 doors, 1.0
            // gives 4 % 4 = 0.
            var door = doors[(int) (UnityEngine.Random.value*doors.Count) % doors.Count];
            var room = door.Owner;

            for (var i = 0; i < room.Doors.Length; i++) {
                room.Doors[i].Active = true;
            }

            for (var i = 0; i < Owner.Doors.Length; i++) {
                Owner.Doors[i].Active = true;
            }

            door.Active = false;
            Active = false;
            
            for (var i = 0; i < Rooms.Length; i++) {
                Rooms[i].Active = false;
            }

            Owner.Active = true;
            room.Active = true;

            room.transform.eulerAngles = Vector3.zero;

            // Subtracting the chosen door's offset from its parent places that door at this door's
            // spot, with the room kept at height zero.
            var destination = transform.position - door.transform.localPosition;
            destination.y = 0.0f;
            room.transform.position = destination;

            // The 180 degrees turns the doors to face each other: this door at yaw 90 and the
            // other at local yaw 0 give 270.
            var angle = transform.eulerAngles.y - door.transform.localEulerAngles.y + 180.0f;
            room.transform.RotateAround(transform.position, Vector3.up, angle);
        }
    }
}
