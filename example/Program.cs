using System;
using System.Drawing;
using System.Drawing.Imaging;
using IAnalyze;

/// <summary>
/// 範例：以火焰色像素的外框為火焰區域，逐張分析圖片
/// </summary>
class Program : IAnalyze.IAnalyze
{
  public void Reset()
  {
  }

  public bool Analyze(Bitmap image, out Rectangle[] region, out int[] regionType)
  {
    var box = Rectangle.Empty;
    for (int y = 0; y < image.Height; y++)
      for (int x = 0; x < image.Width; x++)
      {
        var c = image.GetPixel(x, y);
        if (c.R > 200 && c.R > c.G && c.G > c.B)
          box = box.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(box, new Rectangle(x, y, 1, 1));
      }
    region = new[] { box };
    regionType = new[] { (int)AlarmRegionEnum.Fire };
    return !box.IsEmpty;
  }

  static void Main(string[] args)
  {
    var strategy = new AnalyzeStrategy(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2])) { Analyze = new Program() };
    strategy.AnalyzeBegin += (s, e) => Console.WriteLine($"begin {e.GroupID} {e.AnalyzeCount}");
    strategy.AnalyzeAlarm += (s, e) => Console.WriteLine($"alarm {e.GroupID} {e.FrameIndex} {e.AlarmRegion[0]} {(AlarmRegionEnum)e.AlarmRegionType[0]}");
    strategy.AnalyzeEnd += (s, e) => Console.WriteLine($"end {e.GroupID}");
    for (int i = 3; i < args.Length; i++)
      using (var image = new Bitmap(args[i]))
      {
        var data = image.LockBits(new Rectangle(Point.Empty, image.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
        strategy.InputVideoStream(data.Scan0, data.Width, data.Height);
        image.UnlockBits(data);
      }
    strategy.SyncAnalyzeStrategy();
  }
}
