/*
 * Adjusts this object's sprite transparency each frame according to the player's current viewType,
 * but only while the sprite is visible to a camera. Start stores the sprite's starting color, and
 * Update finds the player by tag, reads its PlayerAttributes and calls Check. The isStatic and
 * isStandable flags choose how the object looks under view types 1 and 2.
 */
using UnityEngine;

public class Status : MonoBehaviour
{
    public GameObject player;
    private PlayerAttributes attributes;

    public bool isInCamera;

    public bool isStatic=true;
    public bool isStandable;

    /// <summary>
    /// Every recolor is built from this starting color rather than the current one, so hiding and
    /// showing again brings back the original alpha instead of a value already changed.
    /// </summary>
    private Color originalColor;
    // Start is called before the first frame update
    void Start()
    {
        originalColor = gameObject.GetComponent<SpriteRenderer>().color;
    }

    // Update is called once per frame
    void Update()
    {
        // The player is looked up again on every frame, so a replaced player object is picked up
        // without relinking.
        player = GameObject.FindWithTag("Player");
        attributes = player.GetComponent<PlayerAttributes>();
        Check();
    }
    void OnBecameVisible()
    {
        isInCamera = true;
    }

    void OnBecameInvisible()
    {
        isInCamera = false;
    }

    void Check()
    {
        // Off camera nothing is changed, so the sprite keeps whatever color it last had until it
        // is seen again.
        if (isInCamera)
        {
            switch (attributes.viewType)
            {
                case 0:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color(originalColor.r, originalColor.g, originalColor.b, 1f);
                    break;
                // Under view 1 standable objects keep their original color, alpha included, and
                // the rest turn fully transparent. Under view 2 static objects are hidden and the
                // others are shown. Any viewType without a case leaves the color unchanged.
                case 1:
                    if (isStandable)
                        gameObject.GetComponent<SpriteRenderer>().color = originalColor;
                    else
                        gameObject.GetComponent<SpriteRenderer>().color =
                            new Color(originalColor.r, originalColor.g, originalColor.b, 0f);
                    break;
                case 2:
                    if (isStatic)
                            gameObject.GetComponent<SpriteRenderer>().color =
                            new Color(originalColor.r, originalColor.g, originalColor.b, 0f);
                    else
                        gameObject.GetComponent<SpriteRenderer>().color = originalColor;
                    break;
                case 3:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color(originalColor.r, originalColor.g, originalColor.b, 1f);
                    break;
                case 4:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color(originalColor.r, originalColor.g, originalColor.b, 1f);
                    break;
                case 5:
                    gameObject.GetComponent<SpriteRenderer>().color = new Color(originalColor.r, originalColor.g, originalColor.b, 1f);
                    break;
            }
        }
    }
}
