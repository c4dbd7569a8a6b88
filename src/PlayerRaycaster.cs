/*
 * Casts a ray forward each frame; if it hits an object whose name starts with "action", that
 * name's remainder goes on the TextMesh tagged interaction and a press of buttonDown plays the
 * attached sound, otherwise the text is cleared.
 */
using UnityEngine;

public class PlayerRaycaster : MonoBehaviour
{
    public float distanceToSee;
    private RaycastHit whatiHit;



    // Use this for initialization
    void Start()
    { 

    }

    // Update is called once per frame
    void Update()
    {
        // The ray drawn is one unit long, because transform.forward has unit length, not
        // distanceToSee.
        Debug.DrawRay(transform.position, transform.forward, Color.magenta);

        if (Physics.Raycast(transform.position, transform.forward, out whatiHit, distanceToSee))
        {
            string nameOfGo = whatiHit.collider.gameObject.name;
            

            Debug.Log("i touch! " +nameOfGo);
            // A length above 6 keeps Substring in range, and Substring(7) drops the prefix plus
            // one separator, so "action:Lamp" shows "Lamp".
            if (nameOfGo.Length > 6 && nameOfGo.Substring(0, 6) == "action")
            {
                GameObject.FindWithTag("interaction").GetComponent<TextMesh>().text = nameOfGo.Substring(7);

                // Play once per press, so the sound plays through while the button is held.
                if (Input.GetButtonDown("buttonDown"))
                {
                    AudioSource a = GetComponent<AudioSource>();
                    a.Play();
                }
            }
            else
            {
                GameObject.FindWithTag("interaction").GetComponent<TextMesh>().text = string.Empty;
            }
        }
        else
        {
            GameObject.FindWithTag("interaction").GetComponent<TextMesh>().text = string.Empty;
        }

    }
}
