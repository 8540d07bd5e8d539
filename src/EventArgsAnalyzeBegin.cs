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

    public EventArgsAnalyzeBegin(int count)
    {
      // Clock ticks set the group ID, so sessions begun within one tick share an ID.
      GroupID = DateTime.Now.Ticks;
      AnalyzeCount = count;
    }
  }
}
