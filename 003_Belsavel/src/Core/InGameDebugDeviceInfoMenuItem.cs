/*
 * A debug panel that shows device diagnostics. Update rebuilds the text on every 60th frame. It
 * shows the low-end flag, the device tier and the system memory size, then tries to read a set of
 * Linux sysfs files for thermal, CPU, GPU and battery readings. Each read has its own try block,
 * so a missing or unreadable file leaves only that value as "N/A" and the other reads still run.
 */
using System.IO;

using Belsavel.Core.AppConstants;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
  public class DebugDeviceInfoView : MonoBehaviour
  {
#region Properties

#pragma warning disable 0169, 0114, 0649

    [Header("Outlets")]
    [SerializeField]
    private Text _traceText;
    [SerializeField]
    private Button _togglePowerButton;

#pragma warning restore 0169, 0114, 0649

#endregion

#region MonoBehaviour Callbacks

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    #endregion

    #region Public API

    public void TogglePowerMode()
    {

    }

    #endregion

    #region EventHandlers

    private void Update()
    {
      // This throttles the file reads: for example, frame 120 refreshes and frame 121 skips. At 60
      // fps that is about once a second.
      if (Time.frameCount % 60 == 0)
      {
        // Plain assignment here clears the previous refresh before the following lines append to
        // it.
        _traceText.text = "Is Low End Device: " + DeviceUtils.Instance.IsLowEndDevice;
        _traceText.text += "\nDevice Tier: " + SharedConstants.Instance.DeviceTier;
        _traceText.text += "\nSystem Memory Size: " + SystemInfo.systemMemorySize;
        _traceText.text += "\n";

        // Each value keeps "N/A" if reading its file throws.
        string CPUTemp = "N/A", Zone1Temp = "N/A", CPUUtilization = "N/A", CPUScalingFreq = "N/A",
            GPUTemp = "N/A", GPUClock = "N/A", BattPerc = "N/A", BattTemp = "N/A";
        // Values are the file text with surrounding whitespace trimmed, shown without any unit
        // conversion.
        try
        {
          CPUTemp = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone0/temp").Trim();
        }
        catch { }

        try
        {
          Zone1Temp = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone1/temp").Trim();
        }
        catch { }

        try
        {
          CPUUtilization = File.ReadAllText("/sys/devices/system/cpu/cpu0/cpufreq/cpu_utilization").Trim();
        }
        catch { }

        try
        {
          CPUScalingFreq = File.ReadAllText("/sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq").Trim();
        }
        catch { }

        try
        {
          GPUTemp = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone10/temp").Trim();
        }
        catch { }

        try
        {
          GPUClock = File.ReadAllText("/sys/devices/platform/gpusysfs/gpu_clock").Trim();
        }
        catch { }

        try
        {
          BattPerc = File.ReadAllText("/sys/class/power_supply/battery/batt_read_raw_soc").Trim();
        }
        catch { }

        try
        {
          BattTemp = File.ReadAllText("/sys/class/power_supply/battery/batt_temp").Trim();
        }
        catch { }

        _traceText.text += "\nCPU Temperature: " + CPUTemp;
        _traceText.text += "\nZone1 Temperature: " + Zone1Temp;
        _traceText.text += "\nCPU Utilization: " + CPUUtilization;
        _traceText.text += "\nCPU ScalingFreq: " + CPUScalingFreq;

        _traceText.text += "\nGPU Temperature: " + GPUTemp;
        _traceText.text += "\nGPU Clock: " + GPUClock;

        _traceText.text += "\nBattery Level %: " + BattPerc;
        _traceText.text += "\nBattery Temperature: " + BattTemp;
      }
    }


#endregion
  }

  public class InGameDebugDeviceInfoMenuItem : InGameDebugMenuItem
  {
    public sealed override string Name { get { return "Device Info"; } }
    protected sealed override string PrefabName { get { return "DebugDeviceInfoView"; } }
  }
}
