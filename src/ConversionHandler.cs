/*
 * Activates the robot and hides the car, then deactivates this handler's own GameObject.
 */
using UnityEngine;

public class ConversionHandler : MonoBehaviour
{

    [SerializeField] private GameObject robot;
    [SerializeField] private GameObject car;

    public void ConvertToRobot()
    {
        robot.SetActive(true);
        car.SetActive(false);
        gameObject.SetActive(false);
    }
}
