/*
 * Gives 100 coins on the first run by storing them under firstTimeCoin with a oneTimeCoin flag in
 * PlayerPrefs, and on later runs loads the saved amount into the static coinsInt. Update shows
 * coinsInt on the child UILabel each frame.
 */
using UnityEngine;

public class CoinsCollectScript : MonoBehaviour
{

    public static int coinsInt = 0;
 
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt(("oneTimeCoin")) == 0)
        {
            PlayerPrefs.SetInt(("oneTimeCoin"), 1);
            PlayerPrefs.SetInt("firstTimeCoin", 100);
           
            coinsInt = PlayerPrefs.GetInt(("firstTimeCoin"));
            print("IFFFFFFFFFFFF   " + coinsInt);
        }
        else
        {
            coinsInt = PlayerPrefs.GetInt(("firstTimeCoin"));
            print("ELSEEEEEEEEEEE  " + coinsInt);

        }
    }

    // Update is called once per frame
    void Update()
    {
        GetComponentInChildren<UILabel>().text = coinsInt + "";
    }

}
