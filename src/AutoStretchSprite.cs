using UnityEngine;

/// <summary>
/// Resizes a SpriteRenderer based on the camera's bounds
/// </summary>
/// 
[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour {
    /// <summary>
    /// Should the script keep the aspect ratio?
    /// </summary>
    /// <remarks>
    /// If you keep the aspect ratio at 1:1, you should import the texture with an aspect ratio of 1:1 otherwise it will be stretched out
    /// </remarks>
    public bool KeepAspectRatio = true;
    /// <summary>
    /// Should the script update in FixedUpdate
    /// </summary>
    /// <remarks>
    /// This is really only useful if either your camera or object is going to be moving around while the game is running
    /// </remarks>
    public bool ExecuteOnUpdate = true;

    // Use this for initialization
    void Start()
    {
        Resize(KeepAspectRatio);
    }
    /// <summary>
    /// Resizing runs on the physics tick, so a moving camera or object is refitted at the fixed
    /// rate, not every frame.
    /// </summary>
    void FixedUpdate()
    {
        if (ExecuteOnUpdate)
        {
            Resize(KeepAspectRatio);
        }
    }

    private void Resize(bool keepAspect = false)
    {
        //Get the renderer component, reset the local scale to 1x1x1 (needed when called multiple times during runtime)
        SpriteRenderer renderer = GetComponent<SpriteRenderer>();
        // The scale is reset first so the sprite bounds read below are not already multiplied by
        // an earlier stretch.
        transform.localScale = new Vector3(1f, 1f, 1f);

        //Calculate the height and width we need to fill the screen
        var width = renderer.sprite.bounds.size.x;
        var height = renderer.sprite.bounds.size.y;
        var distance = Camera.main.orthographicSize * 2;
        var worldScreenHeight = distance;

        // World width follows from the screen's pixel aspect; e.g. height 10 on a 1920x1080 screen
        // gives 10/1080*1920 ≈ 17.8.
        var worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        //Get the local scale; this is what will be changed to enlarge our sprite
        Vector3 temp = new Vector3(1f, 1f, 1f);

        if (keepAspect)
        {
            //Since we may want to keep our aspect ratio (for pixel art purposes for example), this gets the aspect ratio of the sprite
            //and we later can potentially change the x (width) or the y (height) to compensate for stretching
            //Otherwise, import the image with a 1:1 aspect ratio for the best results (as a square sprite)
            Vector2 aspects = new Vector2(width / height, height / width);

            // The larger of the two fill ratios wins, so the sprite covers the whole screen and
            // overflows on one axis rather than leaving a gap.
            if((worldScreenWidth / width) > (distance/height))
            {
                temp.x = worldScreenWidth / width;
                // Scaling y by height/width keeps both axes at the same factor, so the sprite's
                // proportions are unchanged.
                temp.y = temp.x * aspects.y;
            }
            else
            {
                temp.y = distance / height;
                temp.x = temp.y * aspects.x;
            }
        }
        else
        {
            // Without aspect keeping, each axis is scaled on its own and the sprite is distorted
            // to match the screen exactly.
            temp.x = worldScreenWidth / width;
            temp.y = distance / height;
        }

        //Now that we have the height and width and our scale, we figure out how much we should stretch it to fill the camera's box

        transform.localScale = temp;
    }
}
