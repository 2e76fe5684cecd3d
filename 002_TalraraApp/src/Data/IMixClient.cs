/*
 * Two mix reads keyed by grade, exposure and method, each answering in a ReadOutcome wrapper.
 */
namespace Talrara.App.Data;

public interface IMixClient
{
  Task<ReadOutcome<MixDesign>> MixByMethodAsync(string grade, string exposure, decimal volume, string method);
  Task<ReadOutcome<RateMixLines>> RateMixLinesAsync(string projectId, string itemCode, string grade, string exposure, string method);
}
