using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// A draggable note whose value is added to Calculator.Bal_check and taken off again when it lands
/// in its matching container.
/// </summary>
public class curencyDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    public float myValue;

    public float bal;

    public int b;

    public float checking;

    // Use this for initialization
    void Start()
    {
        bal = GameObject.Find("GameManager").GetComponent<Calculator>().chng;

        // Every note adds its value at spawn, so Bal_check holds the sum of all notes on screen.
        GameObject.Find("GameManager").GetComponent<Calculator>().Bal_check += myValue;
    }


    // when you first grab a curren.cy bundle
    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    // called when you release the held object
    public void OnEndDrag(PointerEventData eventData)
    {

    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // A container matches when its tag is this note's tag plus "container", e.g. "Note10" goes
        // to "Note10container".
        if (col.gameObject.tag == gameObject.tag + "container")
        {

            GameObject.Find("SoundManager").GetComponent<SoundManager>().CurencyClip();

            //if total balance is not provided

            if (GameObject.Find("GameManager").GetComponent<Calculator>().chng == 0)
            {

                        

                // The balance is read when the note lands, so notes dragged at the same time each
                // take their value off what the notes before them left.
                float balance = GameObject.Find("GameManager").GetComponent<Calculator>().Bal_check - myValue;

        checking = balance;

        GameObject.Find("GameManager").GetComponent<Calculator>().Bal_check = balance;


                Debug.Log("vaaaa" + balance);


                // Exact float equality; the payment ends only when the subtracted values land
                // exactly on 0.
                if (balance == 0)
                {
                        GameObject.Find("GameManager").GetComponent<Calculator>().sip.GetComponent<Animation>().Play();

                GameObject.Find("GameManager").GetComponent<Calculator>().slip();

                Debug.Log("nw bal");

                    GameObject.Find("GameManager").GetComponent<Calculator>().TimerBar2.gameObject.SetActive(false);

                    // One bag is taken off the stored count for each paid customer, with no lower
                    // bound.
                    PlayerPrefs.SetInt("Bags", PlayerPrefs.GetInt("Bags") - 1);

                    PlayerPrefs.Save();


                }

            }


            // The note is removed on any matching container, whether or not the balance changed.
            Destroy(gameObject);
        }
    }
}
