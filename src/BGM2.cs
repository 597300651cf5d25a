using UnityEngine;

public class BGM2 : MonoBehaviour
{
    private AudioSource BGM;
    private int typeAlready;
    private GameObject player;
    private int flag = 0;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        BGM = GetComponent<AudioSource>();
        // Silent until the player holds all six viewing modes.
        BGM.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        typeAlready = player.transform.GetComponent<PlayerAttributes>().viewGotAlready;
        // flag stops Play from restarting the finale track every frame.
        if (typeAlready >= 6 && flag == 0)
        {
            BGM.Play();
            flag = 1;

        }
    }
}
