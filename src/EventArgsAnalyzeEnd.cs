/*
 * Signals the end of an analysis session and carries only the group ID the caller passes in.
 */
using System;

namespace IAnalyze
{
  /// <summary>
  /// 分析結束引數
  /// </summary>
  public class EventArgsAnalyzeEnd : EventArgs
  {
    public readonly long GroupID;

    public EventArgsAnalyzeEnd(long groupID)
    {
      GroupID = groupID;
    }
  }
}
