/*
 * Waiting spot holding its customer, an occupied flag, and the walk-in and walk-out tween
 * durations that Customer reads.
 */
using UnityEngine;

public class CustomerStayPosition : MonoBehaviour
{
    [Header("Managers")]
    public CustomerManager customerManager;
    public Customer customerHoldingSpace;
    public bool isOccupied;
    public float timeToReachPosition;
    public float timeToOutPosition;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
