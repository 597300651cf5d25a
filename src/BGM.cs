using UnityEngine;

//控制背景音乐随游戏进程变化
public class BGM : MonoBehaviour
{
    private AudioSource BGM1;
    private int typeAlready;
    private GameObject player;
    private int flag = 0;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        BGM1 = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        typeAlready = player.transform.GetComponent<PlayerAttributes>().viewGotAlready;
        // flag lets Play run only once, since calling it every frame would restart the track.
        if (typeAlready <= 6 && flag == 0)
        {
            BGM1.Play();
            flag = 1;

        } 
        // At six modes this track stops so the BGM2 track can take over.
        if (typeAlready >= 6)
        {
            BGM1.Stop();
        } 
        
    }
}
