/*
 * Makes a platform collapse temporarily: on any collision it disables its own BoxCollider2D and
 * scales the land object to zero after 1 second, then restores both after 4 seconds. Each new
 * collision schedules another pair.
 */
using UnityEngine;

public class TempLan : MonoBehaviour
{
    public GameObject land;
    private Vector3 scale;
    void Start()
    {
        // The saved scale is what create restores, so the land must have its intended size when
        // Start runs.
        scale=land.transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        Invoke("disappear", 1);
        Invoke("create", 4);
    }



    void create()
    {
        GetComponent<BoxCollider2D>().enabled = true;
        land.transform.localScale = scale;
    }
    void disappear()
    {
        GetComponent<BoxCollider2D>().enabled = false;
        land.transform.localScale = Vector3.zero;
    }
}
