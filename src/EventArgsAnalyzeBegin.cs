using System;

namespace IAnalyze
{
  /// <summary>
  /// 分析開始引數
  /// </summary>
  public class EventArgsAnalyzeBegin : EventArgs
  {
    public readonly long GroupID;
    public readonly int AnalyzeCount;
    static long last;
    static readonly object gate = new object();

    public EventArgsAnalyzeBegin(int count)
    {
      // Clock ticks set the group ID, each greater than the last given, so no two sessions share an ID.
      lock (gate)
        GroupID = last = Math.Max(DateTime.Now.Ticks, last + 1);
      AnalyzeCount = count;
    }
  }
}
