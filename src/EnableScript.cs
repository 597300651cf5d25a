using UnityEngine;

// 这个类控制箱子开门时门的行为
public class EnableScript : MonoBehaviour
{
    public int needViewType;
    public MonoBehaviour control;
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // control stays off until the player's current view equals needViewType.
        control.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindWithTag("Player");
        // Checked every frame, so switching to another view turns control off again.
        if (player.GetComponent<PlayerAttributes>().viewType == needViewType)
        {
            print(player.GetComponent<PlayerAttributes>().viewType);
            control.enabled = true;
        } 
        else
        {
            control.enabled = false;
        }
    }

}
