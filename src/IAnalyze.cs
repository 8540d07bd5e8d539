using System.Drawing;

namespace IAnalyze
{
  /// <summary>
  /// Being out parameters, region and regionType are assigned even when Analyze returns false.
  /// </summary>
  public interface IAnalyze
  {
    /// <summary>
    /// 重置資訊
    /// </summary>
    void Reset();

    /// <summary>
    /// 分析圖片
    /// </summary>
    /// <param name="image">待分析的圖片</param>
    /// <param name="region">目標區域</param>
    /// <returns>True表示有火焰或煙霧，False表示沒有火焰或煙霧</returns>
    bool Analyze(Bitmap image, out Rectangle[] region, out int[] regionType);
  }
}
