/*
 * Handles an item reaching the bag. While Calculator.check is set, a contact consumes the item,
 * plays the bag animation and a sound, shows a star for one second, and clears check so that
 * further contacts are ignored until Calculator sets it again. t counts the delivered items
 * against Calculator.num. When the two match, the total button and the wal object are enabled,
 * noteGenrator and chan_rupee run, and t resets. Otherwise randomObj is called for the next item.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collidescript : MonoBehaviour {
    public Button bt2;
    public int chck;
    public int t;
    // Use this for initialization
    void Start () {
	

        // t is taken from Calculator.temp once, at start; after that this script counts it on its
        // own.
        t = GameObject.Find("GameManager").GetComponent<Calculator>().temp;
    }
	
	// Update is called once per frame
	void Update () {

	}

   public void OnTriggerEnter2D(Collider2D col)
    {
        // num is read again at every contact, so a change made in Calculator applies to the next
        // comparison.
        chck = GameObject.Find("GameManager").GetComponent<Calculator>().num;

        
        if(GameObject.Find("GameManager").GetComponent<Calculator>().check)
        {
            GameObject.Find("GameManager").GetComponent<Calculator>().num2.text = string.Empty;

            // Destroys whichever collider entered. Contacts that arrive while check is false leave
            // the object in place.
            Destroy(col.gameObject);
            StartCoroutine(BagCollision());

            GameObject.Find("SoundManager").GetComponent<SoundManager>().DragItemClip();

            GameObject star = Instantiate(GameObject.Find("GameManager").GetComponent<Calculator>().stars, GameObject.Find("GameManager").GetComponent<Calculator>().starPostion.transform.position, Quaternion.identity);

            star.transform.parent = GameObject.Find("GameManager").GetComponent<Calculator>().starPostion.transform;

            Destroy(star, 1);



            // Cleared here so that any further contact is ignored until Calculator sets check
            // again.
            GameObject.Find("GameManager").GetComponent<Calculator>().check = false;

            // Example: with t starting at 0 and num at 2, the first two items call randomObj and
            // raise t to 2, and the third item matches and completes the set.
            if (t == chck)
            {
                GameObject.Find("GameManager").GetComponent<Calculator>().total_btn.enabled = true;
          
                GameObject.Find("GameManager").GetComponent<Calculator>().wal.SetActive(true);

                GameObject.Find("GameManager").GetComponent<Calculator>().noteGenrator();

            
            GameObject.Find("GameManager").GetComponent<Calculator>().chan_rupee();

            t = 0;
            }
            else
            {

                GameObject.Find("GameManager").GetComponent<Calculator>().randomObj();

                t++;
            }
        }
    }

    IEnumerator BagCollision()
    {
  
        GameObject.Find("GameManager").GetComponent<Calculator>().bag_animation.GetComponent<Animation>().Play("ColllisoonAnimation");

        // The coroutine runs on this object, so the bag returns to its "bag1" clip after one
        // second only if this object still exists.
        yield return new WaitForSeconds(1);

        GameObject.Find("GameManager").GetComponent<Calculator>().bag_animation.GetComponent<Animation>().Play("bag1");
    }
}
