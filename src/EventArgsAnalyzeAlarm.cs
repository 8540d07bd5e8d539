/*
 * Carries one analysis alarm (session group ID, frame, time, regions and their type codes), all
 * set once by the constructor.
 */
using System;
using System.Drawing;

namespace IAnalyze
{
  /// <summary>
  /// 分析警告引數
  /// </summary>
  public class EventArgsAnalyzeAlarm : EventArgs
  {
    public readonly long GroupID;
    public readonly int FrameIndex;
    public readonly Bitmap AlarmFrame;
    public readonly DateTime AlarmTime;
    public readonly Rectangle[] AlarmRegion;
    public readonly int[] AlarmRegionType;

    public EventArgsAnalyzeAlarm(long groupID, int frameIndex, Bitmap alarmFrame, DateTime alarmTime, Rectangle[] alarmRegion, int[] alarmRegionType)
    {
      GroupID = groupID;
      FrameIndex = frameIndex;
      AlarmFrame = alarmFrame;
      AlarmTime = alarmTime;
      // The arrays and bitmap are stored as given, not copied or length-checked.
      AlarmRegion = alarmRegion;
      AlarmRegionType = alarmRegionType;
    }
  }

  /// <summary>
  /// Values are distinct bits, so they combine: Fire | Smoke = 3.
  /// </summary>
  [Flags]
  public enum AlarmRegionEnum
  {
    None = 0,
    Fire = 1,
    Smoke = 2,
    Motion = 4
  }
}
