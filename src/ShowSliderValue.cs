using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a slider value rounded to two decimals and shifts GameManager.peakLevel by the offset
/// captured in Awake.
/// </summary>
[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    float delta;
    bool deltaSet;
    public void UpdateLabel(float value)
    {
        Text label = GetComponent<Text>();
        if (label != null)
        {
            label.text = Math.Round(value,2).ToString(CultureInfo.InvariantCulture);
        }
        UpdateSensitivity(value);
    }
    void Awake() {
        // delta is 1 minus the starting peakLevel; peakLevel 0.3 gives delta 0.7, so a slider
        // value of 1.5 sets peakLevel to 0.8. deltaSet ignores updates that arrive before Awake.
        delta = (1f - Singleton<GameManager>.I.peakLevel);
        deltaSet = true;
    }
    void UpdateSensitivity(float value) {
        if (!deltaSet) {
            return;
        }
        if (delta > 1f) {
            Singleton<GameManager>.I.peakLevel = value + delta;
        } else {
            Singleton<GameManager>.I.peakLevel = value - delta;
        }
    }
}
