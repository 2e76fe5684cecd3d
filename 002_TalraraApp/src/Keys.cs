using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Talrara.Design;
using Windows.System;

namespace Talrara.App;

/// <summary>
/// The classic shell's keyboard: Ctrl+K the project switcher, Ctrl+1…5 the bottom destinations,
/// Ctrl+F the page's filter, F1 or Ctrl+/ the shortcut sheet, Escape the topmost overlay.
/// <see cref="Sheet"/> lists the same keys for the sheet.
/// </summary>
public static class Keys
{
    public static void BindShell(UIElement root, Action focusSwitcher, Action<int> goBottom,
        Action focusFilter, Action showShortcuts, Action hideTopmost)
    {
        ArgumentNullException.ThrowIfNull(root);
        void Add(VirtualKey key, VirtualKeyModifiers mods, Action act)
        {
            var k = new KeyboardAccelerator { Key = key, Modifiers = mods };
            k.Invoked += (_, e) => { e.Handled = true; act(); };
            root.KeyboardAccelerators.Add(k);
        }
        Add(VirtualKey.K, VirtualKeyModifiers.Control, focusSwitcher);
        for (int i = 0; i < 5; i++)
        {
            int index = i;
            Add(VirtualKey.Number1 + i, VirtualKeyModifiers.Control, () => goBottom(index));
        }
        Add(VirtualKey.F, VirtualKeyModifiers.Control, focusFilter);
        Add(VirtualKey.F1, VirtualKeyModifiers.None, showShortcuts);
        Add((VirtualKey)191, VirtualKeyModifiers.Control, showShortcuts); // Ctrl+/ (OEM 2)
        Add(VirtualKey.Escape, VirtualKeyModifiers.None, hideTopmost);
        // The sheet lists keys; the accelerators' own tooltips would only repeat it.
        root.KeyboardAcceleratorPlacementMode = KeyboardAcceleratorPlacementMode.Hidden;
    }

    /// <summary>The shortcut sheet shown by the shortcuts dialog.</summary>
    public static class Sheet
    {
        public static IReadOnlyList<(string Keys, string Action)> Entries { get; } =
        [
            ("Ctrl+K", "تبديل المشروع"),
            ("Ctrl+1 … Ctrl+5", "الانتقال إلى وجهات الشريط السفلي"),
            ("Ctrl+F", "البحث في الصفحة"),
            ("F1 / Ctrl+/", "اختصارات لوحة المفاتيح"),
            ("Esc", "إغلاق النافذة العلوية"),
        ];

        public static UIElement Build()
        {
            var grid = new Grid { ColumnSpacing = 24, RowSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            for (int i = 0; i < Entries.Count; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var keys = Kit.Text(Entries[i].Keys, Tokens.Type.Label, "TalraraInkPrimaryBrush", true);
                // Key names read left to right inside the right-to-left sheet.
                keys.FlowDirection = FlowDirection.LeftToRight;
                keys.HorizontalAlignment = HorizontalAlignment.Right;
                var action = Kit.Text(Entries[i].Action, Tokens.Type.Body, "TalraraInkSecondaryBrush");
                Grid.SetRow(keys, i);
                Grid.SetRow(action, i);
                Grid.SetColumn(action, 1);
                grid.Children.Add(keys);
                grid.Children.Add(action);
            }
            return grid;
        }
    }
}
