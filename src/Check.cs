using UnityEngine;

public class Check : MonoBehaviour
{
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindWithTag("Player");
        // The object removes itself once the player holds all six viewing modes.
        if (player.GetComponent<PlayerAttributes>().viewGotAlready == 6)
        {
            Destroy(gameObject);
        }
    }
}
