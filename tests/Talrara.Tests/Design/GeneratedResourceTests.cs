/*
 * Cross-checks the generated XAML resource files against the C# key constants. Each file is found
 * by walking up from the test's base directory. Keys reflects the public string constants off a
 * token holder class, so adding a constant without regenerating the dictionaries fails the theme
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Talrara.Design;
using Xunit;

namespace Talrara.Tests.Design;

/// <summary>
/// TalraraTheme.Apply looks a theme dictionary up by the TalraraThemeId name and reads brushes by
/// the Tokens/TokensV5 keys; TalraraTheme.Geometry reads icon paths by Icons.PathKey. These read
/// the loose dictionaries the app loads at run time.
/// </summary>
public class GeneratedResourceTests
{
    /// <summary>
    /// Resource keys live in the XAML x: namespace, so every lookup reads the attribute X + "Key".
    /// </summary>
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    private static XElement Load(string name)
    {
        // Climbs from the test output folder toward the filesystem root and takes the first
        // ancestor that holds the generated folder; FileNotFoundException comes only when no
        // ancestor has it.
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            var path = Path.Combine(dir.FullName, "003_TalraraDesign", "Generated", name);
            if (File.Exists(path)) return XElement.Load(path);
        }
        throw new FileNotFoundException(name);
    }

    /// <summary>
    /// Only const string fields count here; static readonly fields and constants of other types are
    /// skipped.
    /// </summary>
    private static string[] Keys(Type holder) =>
        holder.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.IsLiteral && f.FieldType == typeof(string))
            .Select(f => (string)f.GetRawConstantValue()!).ToArray();

    [Fact]
    public void EveryThemeHoldsEveryBrushAndColourKey()
    {
        // Each nested ResourceDictionary that carries a key is one theme, and the x:Key values of
        // its children form its set; a child with no key adds null.
        var themes = Load("Tokens.xaml").Descendants()
            .Where(e => e.Name.LocalName == "ResourceDictionary" && e.Attribute(X + "Key") != null)
            .ToDictionary(e => e.Attribute(X + "Key")!.Value, e => e.Elements().Select(c => c.Attribute(X + "Key")?.Value).ToHashSet());
        // The v6 keys come both from its Brush constants and from each V5 name wrapped as prefix +
        // name + "Brush".
        var wanted = Keys(typeof(Tokens.Brush)).Concat(Keys(typeof(TokensV5.Brush))).Concat(Keys(typeof(TokensV5.Color)))
            .Concat(Keys(typeof(TokensV6.Brush))).Concat(TokensV6.V5Names.Select(n => TokensV6.KeyPrefix + n + "Brush")).ToList();
        // Every TalraraThemeId member must name a dictionary, but a dictionary with no matching
        // enum member passes.
        foreach (var id in Enum.GetNames<TalraraThemeId>())
        {
            Assert.True(themes.TryGetValue(id, out var keys), id);
            Assert.All(wanted, k => Assert.Contains(k, keys!));
        }
    }

    [Fact]
    public void IconDictionaryCarriesEveryDrawnPath()
    {
        var paths = Load("Icons.xaml").Elements().ToDictionary(e => e.Attribute(X + "Key")!.Value, e => e.Value);
        // The equal count plus the per-name lookup means the file holds exactly one path per icon,
        // and each path's data matches Icons.Data.
        Assert.Equal(Icons.Names.Count, paths.Count);
        Assert.All(Icons.Names, n => Assert.Equal(Icons.Data[n], paths[Icons.PathKey(n)]));
    }
}
