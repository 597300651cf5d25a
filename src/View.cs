/*
 * Shows a pickup tip while the player stands in this trigger with the matching viewType. A left
 * click then counts the item on the player, activates the story object and destroys the pickup.
 */
using UnityEngine;

public class View : MonoBehaviour
{
    public bool canPickUp;
    public int needViewType;
    public GameObject TipsUI;
    public float scale=100;
    public GameObject story;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (canPickUp)
        {
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                // Only the canPickUp flag set in ShowTips gates this. It is cleared when the
                // viewType stops matching or when a collider leaves.
                GameObject.FindWithTag("Player").GetComponent<PlayerAttributes>().viewGotAlready++;
                story.SetActive(true);
                Destroy(gameObject);
            }
        }
    }
    /// <summary>
    /// This is re-evaluated on every physics step while overlapping, so changing viewType inside
    /// the trigger shows or hides the tip at once.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        print("需要的视野" + needViewType);
        if (collision.gameObject.tag == "Player")
        {
            if (collision.gameObject.GetComponent<PlayerAttributes>().viewType == needViewType)
            {
                ShowTips();
            }
            else
            {
                HideTips();
            }
        }
    }
    /// <summary>
    /// Any collider leaving hides the tip, not only the player.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision)
    {
        HideTips();
    }
    void ShowTips()
    {
        canPickUp = true;
        TipsUI.transform.localScale = new Vector3(scale, scale, scale);
    }
    void HideTips()
    {
        canPickUp = false;
        TipsUI.transform.localScale = Vector3.zero;
    }
}
