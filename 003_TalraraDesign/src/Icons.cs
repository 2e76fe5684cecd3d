/*
 * Holds the icon set as 48 string name constants and serves three views of it: Names lists them
 * alphabetically, Data maps each name to path data drawn in the 24-unit ViewBox, and PathKey turns
 * a name into the theme resource key for that icon's path. The constants are the single source of
 * the names, used as switch labels, list items and dictionary keys, so a name, its list entry, its
 * path and its key must be kept together. Every lookup is exact and case-sensitive. Has only
 * reports membership, while PathKey throws for an unknown name. Names and Data are built once by
 * static initializers and exposed through read-only interfaces.
 */
using System;
using System.Collections.Generic;

namespace Talrara.Design
{
    /// <summary>
    /// The shared icon set (48 drawn icons).
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// The values are lowercase and hyphenated, not the identifiers: callers pass "alert", and
        /// because Data uses an ordinal comparer and PathKey an exact switch, "Alert" or "ALERT"
        /// match nothing. These are const fields, so the compiler copies each value into any
        /// assembly that references it; changing a value means rebuilding those assemblies too, or
        /// they keep the old string.
        /// </summary>
        public const string Alert = "alert";
        public const string Archive = "archive";
        public const string Book = "book";
        public const string Building = "building";
        public const string Calculator = "calculator";
        public const string Calendar = "calendar";
        public const string Camera = "camera";
        /// <summary>
        /// Path coordinates lie in the 0 to 24 ViewBox square. Tracing Check: M4 12.5 moves to (4,
        /// 12.5), the relative l5 5 draws to (9, 17.5), and the absolute L20 6.5 draws up to (20,
        /// 6.5), giving a tick whose corner sits below the centre line at 12.
        /// </summary>
        public const string Check = "check";
        /// <summary>
        /// Its path holds two ticks in one string; the M before 10 16 starts a second, shorter
        /// stroke to the right of the first, since path data allows any number of subpaths.
        /// </summary>
        public const string CheckDouble = "check-double";
        public const string ChevronDown = "chevron-down";
        public const string ChevronEnd = "chevron-end";
        public const string ChevronStart = "chevron-start";
        public const string ChevronUp = "chevron-up";
        /// <summary>
        /// Clock, Info, Search and others draw a full circle as two half arcs, because one arc
        /// cannot end where it starts. In Clock, the first arc of radius 8.5 runs from (12, 3.5) 17
        /// units down to (12, 20.5) and the second returns 17 up, closed by z. The hands follow as
        /// a separate subpath.
        /// </summary>
        public const string Clock = "clock";
        public const string Close = "close";
        public const string Doc = "doc";
        public const string Download = "download";
        public const string Eye = "eye";
        public const string Filter = "filter";
        /// <summary>
        /// Grip, More and the dots in Building, Calculator and Info are each a 0.01-unit vertical
        /// segment such as M9 6.5v.01, a nearly zero-length line rather than a filled shape. Grip
        /// places two columns, at x 9 and 15, of three dots at y 6.5, 12 and 17.5.
        /// </summary>
        public const string Grip = "grip";
        public const string History = "history";
        public const string Info = "info";
        public const string Layers = "layers";
        public const string Lock = "lock";
        public const string Menu = "menu";
        public const string Mic = "mic";
        public const string Minus = "minus";
        public const string More = "more";
        public const string Offline = "offline";
        public const string Online = "online";
        /// <summary>
        /// Pdf begins with the same page outline and folded corner as Doc, written out again as
        /// literal text, so editing Doc's path leaves Pdf's page unchanged; the rest of its string
        /// adds further subpaths inside the page.
        /// </summary>
        public const string Pdf = "pdf";
        public const string Plus = "plus";
        public const string Repeat = "repeat";
        public const string Ruler = "ruler";
        public const string Search = "search";
        public const string Settings = "settings";
        public const string Share = "share";
        public const string Sheet = "sheet";
        public const string Signature = "signature";
        public const string Sort = "sort";
        /// <summary>
        /// Sync's arrowheads are open corners: M20 6v5h-5 runs down 5 to (20, 11) then left 5 to
        /// (15, 11), and M4 18v-5h5 mirrors it at the lower left.
        /// </summary>
        public const string Sync = "sync";
        public const string Trace = "trace";
        public const string Tree = "tree";
        public const string Trend = "trend";
        public const string Upload = "upload";
        /// <summary>
        /// User and Users differ only by the final s, in identifier and value alike; they are
        /// separate keys, and Users has its own path rather than one built from User's.
        /// </summary>
        public const string User = "user";
        public const string Users = "users";
        /// <summary>
        /// Names and the Data initializer list the names in this same alphabetical order, so a new
        /// icon belongs at its alphabetical place in each.
        /// </summary>
        public const string Workbook = "workbook";

        /// <summary>
        /// The ViewBox every Data path is specified in.
        /// </summary>
        public const double ViewBox = 24;

        /// <summary>The theme resource key holding an icon's path (e.g. TalraraIconCheckPath).</summary>
        public static string PathKey(string name)
        {
            // The switch uses ordinal, case-sensitive string equality, matching the comparer Data
            // was built with, and each case label is also a key in Data. A null name matches no
            // case and reaches the default branch.
            switch (name)
            {
                // Each key is "TalraraIcon" plus the constant's identifier plus "Path", so Check
                // gives TalraraIconCheckPath and CheckDouble gives TalraraIconCheckDoublePath. The
                // resource key comes from the PascalCase identifier, not from the kebab-case value
                // "check-double". A new icon needs a case here, a Names entry and a Data entry, or
                // the three will disagree.
                case Alert: return "TalraraIconAlertPath";
                case Archive: return "TalraraIconArchivePath";
                case Book: return "TalraraIconBookPath";
                case Building: return "TalraraIconBuildingPath";
                case Calculator: return "TalraraIconCalculatorPath";
                case Calendar: return "TalraraIconCalendarPath";
                case Camera: return "TalraraIconCameraPath";
                case Check: return "TalraraIconCheckPath";
                case CheckDouble: return "TalraraIconCheckDoublePath";
                case ChevronDown: return "TalraraIconChevronDownPath";
                case ChevronEnd: return "TalraraIconChevronEndPath";
                case ChevronStart: return "TalraraIconChevronStartPath";
                case ChevronUp: return "TalraraIconChevronUpPath";
                case Clock: return "TalraraIconClockPath";
                case Close: return "TalraraIconClosePath";
                case Doc: return "TalraraIconDocPath";
                case Download: return "TalraraIconDownloadPath";
                case Eye: return "TalraraIconEyePath";
                case Filter: return "TalraraIconFilterPath";
                case Grip: return "TalraraIconGripPath";
                case History: return "TalraraIconHistoryPath";
                case Info: return "TalraraIconInfoPath";
                case Layers: return "TalraraIconLayersPath";
                case Lock: return "TalraraIconLockPath";
                case Menu: return "TalraraIconMenuPath";
                case Mic: return "TalraraIconMicPath";
                case Minus: return "TalraraIconMinusPath";
                case More: return "TalraraIconMorePath";
                case Offline: return "TalraraIconOfflinePath";
                case Online: return "TalraraIconOnlinePath";
                case Pdf: return "TalraraIconPdfPath";
                case Plus: return "TalraraIconPlusPath";
                case Repeat: return "TalraraIconRepeatPath";
                case Ruler: return "TalraraIconRulerPath";
                case Search: return "TalraraIconSearchPath";
                case Settings: return "TalraraIconSettingsPath";
                case Share: return "TalraraIconSharePath";
                case Sheet: return "TalraraIconSheetPath";
                case Signature: return "TalraraIconSignaturePath";
                case Sort: return "TalraraIconSortPath";
                case Sync: return "TalraraIconSyncPath";
                case Trace: return "TalraraIconTracePath";
                case Tree: return "TalraraIconTreePath";
                case Trend: return "TalraraIconTrendPath";
                case Upload: return "TalraraIconUploadPath";
                case User: return "TalraraIconUserPath";
                case Users: return "TalraraIconUsersPath";
                case Workbook: return "TalraraIconWorkbookPath";
                // Unknown names throw rather than yield a fallback key, so a caller unsure of a
                // name should test it with Has first. For null, the interpolation renders as empty
                // quotes in the message; Has would instead throw ArgumentNullException, since
                // Dictionary.ContainsKey rejects a null key.
                default:
                    // The count 48 in this message is fixed text, as in the summaries, and does
                    // not follow Names.Count when icons are added or removed.
                    throw new KeyNotFoundException(
                        $"'{name}' is not one of the 48 drawn icons (Talrara.Design/Generated/Icons.cs).");
            }
        }

        /// <summary>True if a name is one of the 48 drawn icons.</summary>
        public static bool Has(string name) => Data.ContainsKey(name);

        /// <summary>
        /// Every icon name, in alphabetical order.
        /// </summary>
        public static IReadOnlyList<string> Names { get; } = new[]
        {
            Alert, Archive, Book, Building, Calculator, Calendar, Camera, Check,
            CheckDouble, ChevronDown, ChevronEnd, ChevronStart, ChevronUp, Clock,
            Close, Doc, Download, Eye, Filter, Grip, History, Info, Layers, Lock,
            Menu, Mic, Minus, More, Offline, Online, Pdf, Plus, Repeat, Ruler,
            Search, Settings, Share, Sheet, Signature, Sort, Sync, Trace, Tree,
            Trend, Upload, User, Users, Workbook,
        };

        /// <summary>
        /// Name -> path data, in Names order.
        /// </summary>
        public static IReadOnlyDictionary<string, string> Data { get; } =
            new Dictionary<string, string>(StringComparer.Ordinal)
            {
                [Alert] = "M12 4l8.5 15h-17L12 4zM12 10v4M12 16.5v.01",
                [Archive] = "M3.5 5h17v4h-17V5zM5 9v10.5h14V9M9.5 13h5",
                [Book] = "M4.5 4.5h10a3 3 0 013 3v12H7.5a3 3 0 01-3-3v-12zM17.5 7.5h2v12h-12",
                [Building] = "M5 20.5V4.5h9v16M14 9.5h5v11M8 8h3M8 12h3M8 16h3M16.5 13v.01M16.5 17v.01",
                [Calculator] = "M5.5 3.5h13v17h-13v-17zM8 7h8M8.5 11.5v.01M12 11.5v.01M15.5 11.5v.01M8.5 15.5v.01M12 15.5v.01M15.5 15.5v.01",
                [Calendar] = "M4.5 6.5h15v14h-15v-14zM4.5 11h15M8.5 3.5v4M15.5 3.5v4",
                [Camera] = "M3 8.5A1.5 1.5 0 014.5 7H8l1.5-2h5L16 7h3.5A1.5 1.5 0 0121 8.5v9A1.5 1.5 0 0119.5 19h-15A1.5 1.5 0 013 17.5v-9zM12 15.5a3 3 0 100-6 3 3 0 000 6z",
                [Check] = "M4 12.5l5 5L20 6.5",
                [CheckDouble] = "M2 12.5l4.5 4.5L15 8.5M10 16l1.5 1.5L22 7",
                [ChevronDown] = "M6 9.5l6 6 6-6",
                [ChevronEnd] = "M9.5 6l-6 6 6 6",
                [ChevronStart] = "M14.5 6l6 6-6 6",
                [ChevronUp] = "M6 14.5l6-6 6 6",
                [Clock] = "M12 3.5a8.5 8.5 0 100 17 8.5 8.5 0 000-17zM12 7v5.5l3.5 2",
                [Close] = "M6 6l12 12M18 6L6 18",
                [Doc] = "M6 3.5h8l4 4v13H6v-17zM14 3.5V8h4",
                [Download] = "M12 4v10M8 10.5l4 4 4-4M4.5 19.5h15",
                [Eye] = "M2.5 12S6 6 12 6s9.5 6 9.5 6-3.5 6-9.5 6-9.5-6-9.5-6zM12 9.25a2.75 2.75 0 100 5.5 2.75 2.75 0 000-5.5z",
                [Filter] = "M3.5 5.5h17l-6.5 7.5v6l-4 2v-8L3.5 5.5z",
                [Grip] = "M9 6.5v.01M15 6.5v.01M9 12v.01M15 12v.01M9 17.5v.01M15 17.5v.01",
                [History] = "M3.5 12a8.5 8.5 0 108.5-8.5A8.4 8.4 0 006 6M3.5 3.5V7H7M12 7.5V12l3 2",
                [Info] = "M12 3.5a8.5 8.5 0 100 17 8.5 8.5 0 000-17zM12 11v5.5M12 8v.01",
                [Layers] = "M12 3.5l8.5 4.5-8.5 4.5L3.5 8 12 3.5zM3.5 12.5L12 17l8.5-4.5M3.5 17L12 21.5 20.5 17",
                [Lock] = "M6 11h12v9H6v-9zM8.5 11V7.5a3.5 3.5 0 017 0V11",
                [Menu] = "M4 7h16M4 12h16M4 17h16",
                [Mic] = "M12 3a3 3 0 00-3 3v6a3 3 0 006 0V6a3 3 0 00-3-3zM5.5 11.5a6.5 6.5 0 0013 0M12 18v3",
                [Minus] = "M5 12h14",
                [More] = "M12 6.5v.01M12 12v.01M12 17.5v.01",
                [Offline] = "M4 4l16 16M7 17.5h9.5a3.5 3.5 0 001.2-6.8A5.5 5.5 0 009.3 8.1M5.6 11.2A3.5 3.5 0 006.5 17.5",
                [Online] = "M7 17.5h9.5a3.5 3.5 0 00.5-7A5.5 5.5 0 006.6 10 3.5 3.5 0 007 17.5zM9.5 13.5l2 2 3.5-4",
                [Pdf] = "M6 3.5h8l4 4v13H6v-17zM14 3.5V8h4M9 16.5v-4h1.5a1.25 1.25 0 010 2.5H9M13.5 16.5v-4h1a1.8 1.8 0 011.8 2 1.8 1.8 0 01-1.8 2h-1z",
                [Plus] = "M12 5v14M5 12h14",
                [Repeat] = "M4 9h12a4 4 0 014 4M20 15H8a4 4 0 01-4-4M7 6L4 9l3 3M17 18l3-3-3-3",
                [Ruler] = "M3 9.5l6.5-6.5L21 14.5 14.5 21 3 9.5zM7 8l2 2M10 5l2 2M10.5 11.5l2 2M13.5 8.5l2 2",
                [Search] = "M11 4a7 7 0 100 14 7 7 0 000-14zM16.5 16.5L21 21",
                [Settings] = "M12 8.75a3.25 3.25 0 100 6.5 3.25 3.25 0 000-6.5zM19.5 12a7.4 7.4 0 00-.1-1.2l2-1.5-2-3.4-2.3 1a7.5 7.5 0 00-2-1.2l-.3-2.5h-4l-.3 2.5a7.5 7.5 0 00-2 1.2l-2.3-1-2 3.4 2 1.5a7.4 7.4 0 000 2.4l-2 1.5 2 3.4 2.3-1a7.5 7.5 0 002 1.2l.3 2.5h4l.3-2.5a7.5 7.5 0 002-1.2l2.3 1 2-3.4-2-1.5c.07-.4.1-.8.1-1.2z",
                [Share] = "M5 12.5a7.5 7.5 0 0011 6.6l3.5.9-.9-3.4A7.5 7.5 0 105 12.5zM9 12h.01M12.5 12h.01M16 12h.01",
                [Sheet] = "M4.5 4.5h15v15h-15v-15zM4.5 9.5h15M4.5 14.5h15M9.5 4.5v15M14.5 4.5v15",
                [Signature] = "M3 17.5c3 0 3.5-9 6-9s1.5 9 4 9 2.5-4.5 4.5-4.5M4 20.5h16",
                [Sort] = "M7 4.5v15M7 19.5l-3-3M7 19.5l3-3M17 19.5v-15M17 4.5l-3 3M17 4.5l3 3",
                [Sync] = "M20 6v5h-5M4 18v-5h5M4.8 9.5A7.5 7.5 0 0118.5 8M19.2 14.5A7.5 7.5 0 015.5 16",
                [Trace] = "M12 3.5v3M12 17.5v3M3.5 12h3M17.5 12h3M12 8.5a3.5 3.5 0 100 7 3.5 3.5 0 000-7z",
                [Tree] = "M9 5.5h11M9 12h11M9 18.5h11M4.5 5.5v13a0 0 0 000 0M4.5 5.5h2M4.5 12h2M4.5 18.5h2",
                [Trend] = "M3.5 16.5l5-5 3.5 3.5 6.5-7M14 8h5v5",
                [Upload] = "M12 14.5V4.5M8 8.5l4-4 4 4M4.5 19.5h15",
                [User] = "M12 4a3.75 3.75 0 100 7.5A3.75 3.75 0 0012 4zM4.5 20.5a7.5 7.5 0 0115 0",
                [Users] = "M9 4.5a3.5 3.5 0 100 7 3.5 3.5 0 000-7zM2.5 20a6.5 6.5 0 0113 0M16 5.2a3.5 3.5 0 010 6.6M18 14.5a6.5 6.5 0 013.5 5.5",
                [Workbook] = "M3.5 6.5h8v13h-8v-13zM11.5 4.5h9v13h-9M11.5 9h9M11.5 13h9",
            };
    }
}
