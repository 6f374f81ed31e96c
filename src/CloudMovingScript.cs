/*
 * Spawns three clouds at x = 14 every delay seconds, taking a random prefab from clouds for each
 * one. The clouds are placed in a low, a middle and a high band around this object's position at
 * Start. Update fills the start positions and instantiates only while isCloudReady is true, then
 * clears the flag; the wait coroutine sets it back after delay seconds, so one batch appears per
 * delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CloudMovingScript : MonoBehaviour
{

    public List<GameObject> clouds;

    //game object creation..................
    GameObject cloud1;
    GameObject cloud2;
    GameObject cloud3;

    //position of three clouds
    Vector3 startPos1, startPos2, startPos3;
    Vector3 endPos1, endPos2, endPos3;
    //directions of three clouds =-------------
    Vector3 dir1, dir2, dir3;
    //position fo mainObject.....
    Vector3 mPos;

    public float speed1;
    public float speed2;
    public float speed3;
    public float delay;

    //escaping clones loop boolean...
    bool isCloudReady = true;

    // Use this for initialization
    void Start()
    {
        mPos = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (isCloudReady)
        {
            // Bands are relative to the stored mPos.y: about 1.5 to 2.5 below it, within 1 of it,
            // and 1.5 to 3 above it.
            startPos1 = new Vector3(14, Random.Range(mPos.y - 1.5f, mPos.y - 2.5f), 2f);
            startPos2 = new Vector3(14, Random.Range(mPos.y - 1f, mPos.y + 1f), 2f);
            startPos3 = new Vector3(14, Random.Range(mPos.y + 1.5f, mPos.y + 3f), 2f);

            cloudInstantiation();

            isCloudReady = false;

            StartCoroutine(wait(delay));

        }
    }

    void cloudInstantiation()
    {
        // Random.Range with ints excludes the upper bound, so every index of clouds can be picked;
        // clouds must hold at least one prefab.
        cloud1 = Instantiate(clouds[Random.Range(0, clouds.Count)], startPos1,
            Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
        cloud2 = Instantiate(clouds[Random.Range(0, clouds.Count)], startPos2,
            Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
        cloud3 = Instantiate(clouds[Random.Range(0, clouds.Count)], startPos3,
            Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;

        // In the Ball_Shooter scene clouds are scaled down to 0.5 to 1 wide and 0.5 to 0.7 high;
        // in other scenes only the width varies, from 1 to 1.5.
        if (Application.loadedLevelName == "Ball_Shooter")
        {
            cloud1.transform.localScale = new Vector3(Random.Range(0.5f, 1), Random.Range(0.5f, 0.7f), 1);
            cloud2.transform.localScale = new Vector3(Random.Range(0.5f, 1), Random.Range(0.5f, 0.7f), 1);
            cloud3.transform.localScale = new Vector3(Random.Range(0.5f, 1), Random.Range(0.5f, 0.7f), 1);
        }
        else
        {
            cloud1.transform.localScale = new Vector3(Random.Range(1, 1.5f), 1, 1);
            cloud2.transform.localScale = new Vector3(Random.Range(1, 1.5f), 1, 1);
            cloud3.transform.localScale = new Vector3(Random.Range(1, 1.5f), 1, 1);
        }
    }
    //wait code...
    IEnumerator wait(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        isCloudReady = true;
    }
    
}
