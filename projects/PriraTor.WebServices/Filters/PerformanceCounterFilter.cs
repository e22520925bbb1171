/*
 * Times each action's execution, including any action filters that run after this one, and adds
 * the elapsed time to a shared server metrics counter.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using PriraTor.WebServices.Metrics;
using Microsoft.AspNetCore.Mvc.Filters;


namespace PriraTor.WebServices.Filters
  {
  public class PerformanceCounterFilter : IAsyncActionFilter
    {
    private readonly ServerMetrics _serverMetrics;


    public PerformanceCounterFilter(ServerMetrics server_metrics)
      {
      _serverMetrics = server_metrics;
      }


    public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
      {
      var stopwatch = new Stopwatch();
      stopwatch.Start();

      await next();

      stopwatch.Stop();


      // ElapsedTicks counts Stopwatch ticks at Stopwatch.Frequency per second, not 100-nanosecond
      // TimeSpan ticks. If next throws, nothing is added.
      _serverMetrics.Counter.IncrementBy(stopwatch.ElapsedTicks);
      }
    }
  }
