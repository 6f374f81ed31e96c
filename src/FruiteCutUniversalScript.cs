/*
 * Plays a cut effect: the two slices are pushed up with a random impulse and spin, fade to
 * transparent over several frames, and the object is destroyed once the fade ends.
 */
using UnityEngine;

public class FruiteCutUniversalScript : MonoBehaviour {

    public GameObject slice1;
    public GameObject slice2;
    public GameObject spotPatch;

    
    Rigidbody rgdBodyslice1;
    Rigidbody rgdBodyslice2;
    SpriteRenderer srndSlice1;
    SpriteRenderer srndSlice2;

    Color sliceColor1;
    Color sliceColor2;

    public float speedFactor;
    float speed;

    public static GameObject destroyObj;

    bool isReady = true;

    int[] tourqInt = {-60,-50,50,60};

	// Use this for initialization
	void Start () {

        rgdBodyslice1 = slice1.GetComponent<Rigidbody>();
        rgdBodyslice2 = slice2.GetComponent<Rigidbody>();

        srndSlice1 = slice1.GetComponent<SpriteRenderer>();
        srndSlice2 = slice2.GetComponent<SpriteRenderer>();

        sliceColor1 = srndSlice1.color;
        sliceColor2 = srndSlice2.color;

        // Random.Range with ints excludes its upper bound, so the x impulse is -1 or 0 and the y
        // impulse is always 1.
        rgdBodyslice1.AddForce(new Vector3(Random.Range(-1, 1), Random.Range(1, 2), 0f), ForceMode.Impulse);
        rgdBodyslice2.AddForce(new Vector3(Random.Range(-1, 1), Random.Range(1, 2), 0f), ForceMode.Impulse);
        // The torque is one of -60, -50, 50 or 60 around z, chosen separately for each slice.
        rgdBodyslice1.AddTorque(new Vector3(0, 0, tourqInt[Random.Range(0, tourqInt.Length)]));
        rgdBodyslice2.AddTorque(new Vector3(0, 0, tourqInt[Random.Range(0, tourqInt.Length)]));
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The check runs before the increment, so the object is destroyed on the frame after speed
        // reaches 1; with speedFactor 0.02 that comes after about 50 fading frames, and isReady
        // skips the colour update on that last frame.
        if (speed >= 1)
        {
            speed = 0;
            isReady = false;
            Destroy(gameObject);
        }

        speed = speed + speedFactor;

        if (isReady)
        {
            srndSlice1.color = Color.Lerp(sliceColor1, new Color(sliceColor1.r, sliceColor1.g, sliceColor1.b, 0), speed);
            srndSlice2.color = Color.Lerp(sliceColor2, new Color(sliceColor2.r, sliceColor2.g, sliceColor2.b, 0), speed);
        }
	}
}
