using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace IAnalyze.Tests
{
  /// <summary>
  /// 以自身為分析內容測試分析策略：紅色畫面為火焰
  /// </summary>
  public class AnalyzeStrategyTests : IAnalyze
  {
    const int Red = 0xFF0000;
    readonly IntPtr frame = Marshal.AllocHGlobal(4);
    readonly List<string> log = new List<string>();
    AnalyzeStrategy strategy;
    EventArgsAnalyzeBegin begin;
    Bitmap alarmFrame;
    Rectangle[] region;
    int resets;

    void IAnalyze.Reset()
    {
      resets++;
    }

    public bool Analyze(Bitmap image, out Rectangle[] region, out int[] regionType)
    {
      region = this.region = new Rectangle[1];
      regionType = null;
      return image.GetPixel(0, 0).R == 255;
    }

    void Start(int skip, int count, int threshold)
    {
      strategy = new AnalyzeStrategy(skip, count, threshold) { Analyze = this };
      strategy.AnalyzeBegin += (s, e) => log.Add("begin " + (begin = e).AnalyzeCount);
      strategy.AnalyzeAlarm += (s, e) =>
      {
        Assert.Same(region, e.AlarmRegion);
        alarmFrame = alarmFrame ?? e.AlarmFrame;
        log.Add($"alarm {e.GroupID - begin.GroupID} {e.FrameIndex}");
      };
      strategy.AnalyzeEnd += (s, e) => log.Add($"end {e.GroupID - begin.GroupID}");
    }

    void Input(params int[] colours)
    {
      foreach (var colour in colours)
      {
        Marshal.WriteInt32(frame, colour);
        strategy.InputVideoStream(frame, 1, 1);
      }
    }

    [Fact]
    public void SessionAlarmsFromThresholdThenEnds()
    {
      Start(0, 4, 2);
      Input(Red, 0, Red, Red, 0);
      Assert.Equal(new[] { "begin 4", "alarm 0 2", "alarm 0 3", "end 0", "begin 4" }, log);
      Assert.Equal(2, resets);
      Assert.Equal(255, alarmFrame.GetPixel(0, 0).R);
    }

    [Fact]
    public void SkipsFramesAndSyncEndsOnlyAnOpenSession()
    {
      Start(1, 10, 1);
      Input(Red, Red, 0, 0, Red);
      strategy.SyncAnalyzeStrategy();
      strategy.SyncAnalyzeStrategy();
      Input(0, Red);
      Assert.Equal(new[] { "begin 10", "alarm 0 0", "alarm 0 2", "end 0", "begin 10", "alarm 0 0" }, log);
    }

    [Fact]
    public void BeginsInARowCarryDistinctGroupIDs()
    {
      Assert.Equal(100, Enumerable.Range(0, 100).Select(i => new EventArgsAnalyzeBegin(0).GroupID).Distinct().Count());
    }
  }
}
