/*
 * Runs an action on the current thread's WPF dispatcher after a delay, optionally several times,
 * by wrapping a DispatcherTimer whose Tick handler counts down the remaining runs and stops the
 * timer once the count reaches zero.
 */
namespace BraveTra.Engine
{
  using System;
  using System.Windows;
  using System.Windows.Threading;

  public class BraveTraTimer
  {
    private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(BraveTraTimer));

    /// <summary>
    /// The timer stops on the tick after the last run. With durationCount 2 and the default 100 ms,
    /// the action runs at about 100 and 200 ms and the timer stops at about 300; a count of 0 never
    /// runs it.
    /// </summary>
    public static void SetTimeOut(Action ac, int durationTime = 100, int durationCount = 1)
    {
      DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.Send);
      dt.Interval = new TimeSpan(0, 0, 0, 0, durationTime);
      dt.Tick += ((s, args) =>
      {
        if (durationCount == 0) dt.Stop();
        else
        {
          durationCount--;
          try
          {
            ac();
          }
          catch (Exception ex)
          {
            // The exception is logged, and the timer keeps ticking for any remaining runs.
            _log.Error(ex.Message + ";" + ex.StackTrace);
          }
        }
      });
      dt.Start();
    }

    public static void SetTimeOut(Action<DispatcherTimer> ac, int durationTime = 100, int durationCount = 1)
    {
      DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.Render);
      dt.Interval = new TimeSpan(0, 0, 0, 0, durationTime);
      dt.Tick += ((s, args) =>
      {
        if (durationCount == 0) dt.Stop();
        else
        {
          // A negative count is never decremented, so the action repeats until it stops the
          // DispatcherTimer it receives.
          if (durationCount > 0) durationCount--;
          try
          {
            ac(dt);
          }
          catch
          {
          }
        }
      });
      dt.Start();
    }


  }
}
