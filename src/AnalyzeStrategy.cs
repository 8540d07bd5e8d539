using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IAnalyze
{
  /// <summary>
  /// 影像分析策略：跳幀、分析會話與警告
  /// </summary>
  public class AnalyzeStrategy : IAnalyzeStrategy
  {
    public event EventHandler<EventArgsAnalyzeBegin> AnalyzeBegin;
    public event EventHandler<EventArgsAnalyzeAlarm> AnalyzeAlarm;
    public event EventHandler<EventArgsAnalyzeEnd> AnalyzeEnd;

    public int FrameSkipRate { get; }
    public int FrameAnalyzeCount { get; }
    public int FrameAlarmThreshold { get; }
    public IAnalyze Analyze { private get; set; }
    public int Width { get; private set; }
    public int Height { get; private set; }

    int skip;
    int index;
    int hits;
    EventArgsAnalyzeBegin session;

    public AnalyzeStrategy(int frameSkipRate, int frameAnalyzeCount, int frameAlarmThreshold)
    {
      FrameSkipRate = frameSkipRate;
      FrameAnalyzeCount = frameAnalyzeCount;
      FrameAlarmThreshold = frameAlarmThreshold;
    }

    public void InputVideoStream(IntPtr stream, int width, int height)
    {
      Width = width;
      Height = height;
      if (skip-- > 0)
        return;
      skip = FrameSkipRate;
      if (session == null)
      {
        Analyze.Reset();
        session = new EventArgsAnalyzeBegin(FrameAnalyzeCount);
        index = hits = 0;
        AnalyzeBegin?.Invoke(this, session);
      }
      using (var frame = new Bitmap(width, height, width * 4, PixelFormat.Format32bppRgb, stream))
      {
        if (Analyze.Analyze(frame, out Rectangle[] region, out int[] regionType) && ++hits >= FrameAlarmThreshold)
          AnalyzeAlarm?.Invoke(this, new EventArgsAnalyzeAlarm(session.GroupID, index, (Bitmap)frame.Clone(), DateTime.Now, region, regionType));
      }
      if (++index >= FrameAnalyzeCount)
        SyncAnalyzeStrategy();
    }

    public void SyncAnalyzeStrategy()
    {
      if (session == null)
        return;
      var end = new EventArgsAnalyzeEnd(session.GroupID);
      session = null;
      AnalyzeEnd?.Invoke(this, end);
    }
  }
}
