namespace Talrara.App.Data;

public static class DataErrors
{
}
