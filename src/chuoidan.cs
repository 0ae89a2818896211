/*
 * Finds 28 scene objects named "vien_dan (1)" to "vien_dan (28)", records each one's start
 * position, and on tiep_dan shifts them along that row of positions as a chain, one slot further
 * every two seconds. Start must run first, since it fills the arrays and sets the round counters k
 * and q.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine;

public class chuoidan : MonoBehaviour
{
    public bool m;

    public float t,z, z0;
    public GameObject thu;
    public string[] s;
    public GameObject[] vien_dan;
    public Vector3[] diem_den;
    public int i, u;
    public int k,q;

    void Start()
    {
        // Indices 1 to 28 are used and 0 is left empty, so s, vien_dan and diem_den each need at
        // least 29 elements.
        for (int i = 1; i <= 28; i++)
        {
            s[i] = string.Format("vien_dan ({0})", i);
            vien_dan[i] = GameObject.Find(s[i]);
            diem_den[i] = vien_dan[i].transform.position;

        }
        q = 1;
        k = 28;
        i = 28;
    }

    void FixedUpdate()
    {

    }
    public void tiep_dan()
    {
        StartCoroutine(chay_xich());
    }


    IEnumerator chay_xich()
    {

        while (k > 0)
        {
            // Round q sends object i to the start position of object i - q: with q = 1 object 28
            // goes to slot 27, with q = 2 to slot 26; objects 1 to q stay put.
            for (int i = 28; i >= q + 1; i--)
            {
                StartCoroutine(di_chuyen(vien_dan[i], diem_den[i - q], 1f));
            }
            k--;
            q++;
            yield return new WaitForSeconds(2f);

        }
    }
    IEnumerator di_chuyen(GameObject doi_tuong, Vector3 diem_toi, float duration = 1f)
    {

        float elapsed = 0f;
        while (elapsed < duration)
        {
            // Lerps from the current position, not the start, so the motion eases out and covers
            // most of the distance before duration ends.
            doi_tuong.transform.position = Vector3.Lerp(doi_tuong.transform.position, diem_toi, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.position = diem_toi;
    }

    IEnumerator di_chuyen2(GameObject doi_tuong, GameObject diem_den, float duration = 1f)
    {

        Vector3 t = diem_den.transform.position;
        float elapsed = 0f;
        while (elapsed < duration)
        {
            doi_tuong.transform.position = Vector3.Lerp(doi_tuong.transform.position, diem_den.transform.position, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.position = t;
    }


}
