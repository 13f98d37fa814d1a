/*
 * Unity component whose Start and Update methods are empty, so it adds no behaviour.
 */
using UnityEngine;



public class QuestManager : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
