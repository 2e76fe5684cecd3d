using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient
{
}
