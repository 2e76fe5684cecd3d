#nullable enable

namespace Talrara.Generated.Model;
#pragma warning disable CS1591
public partial class WriteOkExportJob
{
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // No members are listed, so the output is the class name and empty braces only.
        var stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("class WriteOkExportJob {\n");
        stringBuilder.Append("}\n");
        return stringBuilder.ToString();
    }
}
#pragma warning restore CS1591
