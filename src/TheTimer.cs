/*
 * Counts whole seconds on a UI text, and reset lets the count start again from zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheTimer : MonoBehaviour
{
    private float currentTime;
    [SerializeField]
    private Text Stopwatch;
    private int nextUpdate = 1;

    // Update is called once per frame
    void Update()
    {
        if (Time.time >= nextUpdate)
        {
            Debug.Log(Time.time + ">=" + nextUpdate);
            // Flooring and adding one aims at the next whole second, so Time.time 3.02 gives 4 and
            // a slow frame does not push later ticks back.
            nextUpdate = Mathf.FloorToInt(Time.time) + 1;
            UpdateEverySecond();
            
        }
    }

    void UpdateEverySecond()
    {
        currentTime = 1 + currentTime;
        Stopwatch.text = currentTime.ToString();
    }

    public void reset()
    {
        // The text keeps its old value until the next tick shows 1.
        currentTime = 0;
    }
}
