#nullable enable

namespace Talrara.Generated.Model;
#pragma warning disable CS1591
public partial class WriteOkAuthSession
{
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // This part lists no members, so the text is only the class name and braces, whatever the
        // instance holds.
        var stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("class WriteOkAuthSession {\n");
        stringBuilder.Append("}\n");
        return stringBuilder.ToString();
    }
}
#pragma warning restore CS1591
