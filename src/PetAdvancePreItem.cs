/*
 * One entry in the advancement preview list. SetData lights the background for the 1-based quality
 * and places the icon loaded from path plus pet id under petPos.
 */
using UnityEngine;

public class PetAdvancePreItem : MonoBehaviour {
    public GameObject[] itemBgs;
    public GameObject petPos;
    public string path;
    GameObject petIcon;
    public void SetData(int quality, int petId)
    {
        itemBgs[quality - 1].SetActive(true);
        petIcon = Instantiate(Resources.Load(path + petId), petPos.transform.position, Quaternion.identity) as GameObject;
        petIcon.transform.parent = petPos.transform;
        petIcon.layer = petPos.layer;
    }

    void Start ()
    {

    }

    void Update ()
    {

    }
}
