using System;

namespace IAnalyze
{
  /// <summary>
  /// 影像分析策略
  /// </summary>
  public interface IAnalyzeStrategy
  {
    /// <summary>
    /// 分析會話開始事件
    /// </summary>
    event EventHandler<EventArgsAnalyzeBegin> AnalyzeBegin;
    /// <summary>
    /// 分析會話警告事件
    /// </summary>
    event EventHandler<EventArgsAnalyzeAlarm> AnalyzeAlarm;
    /// <summary>
    /// 分析會話結束事件
    /// </summary>
    event EventHandler<EventArgsAnalyzeEnd> AnalyzeEnd;

    /// <summary>
    /// 畫面跳幀的頻率
    /// </summary>
    int FrameSkipRate { get; }

    /// <summary>
    /// 畫面分析的數量
    /// </summary>
    int FrameAnalyzeCount { get; }

    /// <summary>
    /// 畫面監控的閾值
    /// </summary>
    int FrameAlarmThreshold { get; }

    /// <summary>
    /// 分析內容
    /// </summary>
    IAnalyze Analyze { set; }

    /// <summary>
    /// 視窗寬度
    /// </summary>
    int Width { get; }

    /// <summary>
    /// 視窗高度
    /// </summary>
    int Height { get; }

    /// <summary>
    /// 輸入影音資訊
    /// </summary>
    /// <param name="stream">影音資訊</param>
    /// <param name="width">視窗寬度</param>
    /// <param name="height">視窗高度</param>
    void InputVideoStream(IntPtr stream, int width, int height);

    /// <summary>
    /// 強制同步策略
    /// </summary>
    void SyncAnalyzeStrategy();
  }
}
