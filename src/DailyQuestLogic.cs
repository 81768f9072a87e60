/*
 * An empty MonoBehaviour: the Start and Update hooks Unity calls on it do nothing.
 */
using UnityEngine;

public class DailyQuestLogic : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
