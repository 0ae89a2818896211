using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves this object to b at start; setting k starts one move toward c, as nhan does, and clears k.
/// </summary>
public class thu_lerp : MonoBehaviour
{
    public float t;
    public bool k;
    public GameObject b;
    public GameObject c;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(di_chuyen(gameObject,b, t));
    }

    // Update is called once per frame
    void Update()
    {
        if (k == true)
        {
            nhan();
            k = false;
        }
    }
    public void nhan()
    {
        StartCoroutine(di_chuyen(gameObject, c, t));
    }
    IEnumerator di_chuyen(GameObject doi_tuong, GameObject diem_den, float duration = 1.0f)
    {
        Vector3 from = doi_tuong.transform.position;
        Vector3 to = diem_den.transform.position;
        float elapsed = 0; // thời gian trôi qua
        while (elapsed < duration)
        {
            // Lerps from the captured start, so the move is spread evenly over duration. Example:
            // t = 2 and elapsed = 1 puts the object halfway from where it began.
            doi_tuong.transform.position = Vector3.Lerp(from, diem_den.transform.position, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null; //frame
        }
        // Lands exactly on the target captured at the start, even if the target has since moved.
        doi_tuong.transform.position = to; // tới đích 
    }
}
