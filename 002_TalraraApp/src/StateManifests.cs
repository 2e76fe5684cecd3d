/*
 * Holds a fixed, in-memory catalogue of what each of thirteen screens shows in every display
 * state, plus the state order, Arabic labels and icon names that all screens share. A static
 * constructor builds one ScreenManifest per screen id into an ordinal-keyed dictionary and
 * publishes it through All only after every entry is built. For looks a screen id up in that
 * dictionary and throws when the id is absent. ParseState turns a state name into a ScreenStateId.
 * Nothing is read from disk or network, so every figure and line of copy here is literal data that
 * changes only by editing the constructor calls below.
 */
using System;
using System.Collections.Generic;
using Talrara.App.Data;

namespace Talrara.App
{
    /// <summary>
    /// The screen states in display order, and for each of the thirteen screens
    /// the copy, actions and figures shown in every state.
    /// </summary>
    public static class StateManifests
    {
        /// <summary>
        /// Lists the thirteen screen ids in the same sequence in which the static constructor
        /// builds their manifests. Every id here has a matching key in All, so For never throws for
        /// a value taken from this list. Nothing ties this list to the constructor, so a new screen
        /// must be added in both places by hand. Ids are matched with ordinal comparison, so
        /// spelling and case must agree exactly.
        /// </summary>
        public static IReadOnlyList<string> Order { get; } =
            ["shell", "dashboard", "projects", "boq", "ipc", "prices", "mix", "admin", "settings", "measure", "rate", "makebuy", "journal"];

        /// <summary>
        /// Fixes the sequence in which the nine states are presented. StateLabel and StateIcon each
        /// hold an entry for all nine of these ids, so indexing either dictionary with a value from
        /// this list succeeds. A new ScreenStateId also needs an entry in both dictionaries;
        /// otherwise an indexer lookup for it throws KeyNotFoundException. ParseState recognises
        /// these same nine names, and only in lower case.
        /// </summary>
        public static IReadOnlyList<ScreenStateId> StateOrder { get; } =
        [
            ScreenStateId.Ready,
            ScreenStateId.Empty,
            ScreenStateId.Loading,
            ScreenStateId.Error,
            ScreenStateId.Offline,
            ScreenStateId.Syncing,
            ScreenStateId.Locked,
            ScreenStateId.Denied,
            ScreenStateId.Limit,
        ];

        /// <summary>
        /// Maps each state to its Arabic display label. The map is keyed by id rather than by
        /// position, so reordering StateOrder does not disturb it. Entries use the indexer
        /// initializer, so a repeated key keeps the later text without any error instead of failing
        /// when the class is first used.
        /// </summary>
        public static IReadOnlyDictionary<ScreenStateId, string> StateLabel { get; } = new Dictionary<ScreenStateId, string>
        {
            [ScreenStateId.Ready] = "جاهزة",
            [ScreenStateId.Empty] = "فارغة",
            [ScreenStateId.Loading] = "تحميل",
            [ScreenStateId.Error] = "خطأ",
            [ScreenStateId.Offline] = "دون اتصال",
            [ScreenStateId.Syncing] = "مزامنة",
            [ScreenStateId.Locked] = "مقفلة",
            [ScreenStateId.Denied] = "بلا صلاحية",
            [ScreenStateId.Limit] = "تجاوز الحد",
        };

        /// <summary>
        /// Maps each state to an icon name. Error and Limit both map to "alert", so code that must
        /// tell those two states apart has to compare the ids, not the icon names. Like StateLabel,
        /// it covers all nine ids and uses the indexer form, so a duplicated key replaces the
        /// earlier entry rather than throwing.
        /// </summary>
        public static IReadOnlyDictionary<ScreenStateId, string> StateIcon { get; } = new Dictionary<ScreenStateId, string>
        {
            [ScreenStateId.Ready] = "check",
            [ScreenStateId.Empty] = "layers",
            [ScreenStateId.Loading] = "clock",
            [ScreenStateId.Error] = "alert",
            [ScreenStateId.Offline] = "offline",
            [ScreenStateId.Syncing] = "sync",
            [ScreenStateId.Locked] = "lock",
            [ScreenStateId.Denied] = "eye",
            [ScreenStateId.Limit] = "alert",
        };

        /// <summary>
        /// This property has no initializer, and the static constructor assigns it as its final
        /// step, after all thirteen manifests are in place. The value is that constructor's
        /// Dictionary built with an ordinal comparer, so lookups are case-sensitive and
        /// culture-independent. For example, "boq" finds its manifest and "BOQ" does not.
        /// </summary>
        public static IReadOnlyDictionary<string, ScreenManifest> All { get; }

        /// <summary>
        /// Returns the manifest for a screen id. Any id that is not an exact ordinal match for one
        /// of the thirteen keys throws KeyNotFoundException. All is a Dictionary, so a null id
        /// makes TryGetValue throw ArgumentNullException before the custom message is built. There
        /// is no fallback screen, so a caller holding an arbitrary string should check it against
        /// Order first or be ready to handle the exception.
        /// </summary>
        public static ScreenManifest For(string id)
        {
            // TryGetValue is used here so that a missing key reaches the custom message below
            // instead of the dictionary indexer's generic one. For example, For("Boq") misses
            // because of the capital letter and throws with 'Boq' quoted in the text.
            if (!All.TryGetValue(id, out var manifest))
            {
                // The message quotes the id exactly as passed, including any surrounding spaces,
                // so near-miss ids such as " boq" or "boq " are easy to spot in the exception
                // text. The word "thirteen" in the message matches the number of entries the
                // static constructor adds.
                throw new KeyNotFoundException("'" + id + "' is not one of the thirteen ScreenIds (docs/RULINGS.md R10).");
            }
            // A given id returns the same instance on every call. The manifests are built once in
            // the static constructor, and this class never writes to the dictionary afterwards.
            return manifest;
        }

        /// <summary>
        /// Maps a state name to its id; anything unknown reads as ready.
        /// </summary>
        public static ScreenStateId ParseState(string s) => s switch
        {
            "ready" => ScreenStateId.Ready,
            "empty" => ScreenStateId.Empty,
            "loading" => ScreenStateId.Loading,
            "error" => ScreenStateId.Error,
            "offline" => ScreenStateId.Offline,
            "syncing" => ScreenStateId.Syncing,
            "locked" => ScreenStateId.Locked,
            "denied" => ScreenStateId.Denied,
            "limit" => ScreenStateId.Limit,
            _ => ScreenStateId.Ready,
        };

        /// <summary>
        /// Runs once, before the first access to any member of the class and after the initializers
        /// for Order, StateOrder, StateLabel and StateIcon have run. It builds all thirteen
        /// manifests into a local dictionary and only then publishes it, so All is either complete
        /// or never set. If any manifest, copy or figure constructor throws here, the runtime wraps
        /// the error in TypeInitializationException. After that, every use of the class fails as
        /// well, including Order and ParseState.
        /// </summary>
        static StateManifests()
        {
            // StringComparer.Ordinal is what makes For case-sensitive. Entries are added with the
            // indexer rather than Add, so a key written twice quietly replaces the earlier
            // manifest. If one screen's key is mistyped as another's, the intended id ends up with
            // no entry. For then throws for that id at run time, instead of the constructor
            // failing at startup.
            var all = new Dictionary<string, ScreenManifest>(StringComparer.Ordinal);

            // Every ScreenManifest call below uses the same argument order. First comes the id,
            // which equals its dictionary key in all thirteen entries, then the Arabic title, a
            // third string, two booleans and the skeleton block list. After those come EmptyCopy,
            // ErrorCopy, two ConnectionCopy values (the first headed as working offline, the
            // second as uploading), LockedCopy, DeniedCopy and LimitCopy. That sequence follows
            // StateOrder with Ready and Loading left out. For this screen the third string is
            // "boq" rather than its own id. Its limit figures agree with each other: 5 open
            // against a plan of 3 leaves the excess of 2.
            all["shell"] = new ScreenManifest(
                "shell", "الهيكل العام", "boq", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("tiles", 3, 0, [], []),
                    new SkeletonBlock("list", 3, 0, [], []),
                ],
                new EmptyCopy("building", "لا مشروع بعد في هذا الحساب",
                    "مِقدار يبدأ من المشروع: عقده، وكشفه، وشجرة أعماله. أنشئ المشروع الأول ثم استورد إليه كشف العطاء. كل ما بعده يتفرّع من هذين.",
                    "إنشاء مشروع جديد", "building", "الانضمام إلى مشروع بدعوة"),
                new ErrorCopy("تعذّر الوصول إلى خادم المؤسسة",
                    "ما أُدخل على هذا الجهاز سليم ولم يُفقد منه شيء. أعد المحاولة، أو تابع العمل دون اتصال، ما تسجّله الآن يُرفع من تلقائه حين تعود الخدمة.",
                    "متابعة دون اتصال"),
                new ConnectionCopy("تعمل دون اتصال", "كل ما تُدخله يُحفظ على الجهاز ويُرفع عند عودة الشبكة.", 3, null),
                new ConnectionCopy("جارٍ رفع ما سُجّل دون اتصال", "يمكنك المتابعة أثناء الرفع.", 3, 64),
                new LockedCopy("check-double", "مشروع مؤرشف: للاطلاع والتصدير",
                    "أُغلق «مجمّع النهرين السكني» بعد اعتماد المستخلص الختامي. سجلّه كامل ومتاح للقراءة والتصدير، ولا يقبل إدخالاً جديداً.",
                    "إعادة فتحه قرارٌ لمدير المؤسسة، ويُسجَّل في الأثر بسببه وتاريخه.",
                    [
                        new StateAction("تصدير السجل الكامل", "download", "secondary"),
                        new StateAction("طلب إعادة الفتح", "history", "quiet"),
                    ]),
                new DeniedCopy("panel", "المشاريع غير المُسندة إليك", "مدير المؤسسة", "لمدير المؤسسة",
                    "قائمة التبديل تعرض المشاريع المُسندة إليك. إسناد مشروع جديد يتم من شاشة المؤسسة والمقاعد، ويظهر هنا فور صدوره.",
                    "دورك وصلاحياتك في كل مشروع مُسند إليك ظاهرة كاملة.",
                    false, []),
                new LimitCopy("المشاريع المفتوحة تجاوزت حد الاشتراك",
                    [
                        new LimitFigure("مفتوح الآن", [FigurePart.Number(5m, null, 0, false, true, "danger", "inherit")], true),
                        new LimitFigure("حد الخطة", [FigurePart.Number(3m, null, 0, false, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة", [FigurePart.Number(2m, null, 0, true, true, "danger", "inherit")], false),
                    ],
                    "المشاريع الزائدة تُفتح للقراءة فقط: سجلّها كامل، ولا تقبل ذرعة ولا مستخلصاً جديداً حتى تُحلّ الزيادة.",
                    [
                        "أرشفة مشروع منتهٍ: الأرشفة تحتفظ بكل سجلّه وتحرّر مقعد مشروع.",
                        "رفع الخطة إلى الحد الذي يغطي المشاريع المفتوحة.",
                    ],
                    "أرشفة مشروع منتهٍ"));

            // The third string here is "home", not the screen id. The locked copy carries one
            // action, where most screens carry two. The limit figures reuse 3.564 m³ and
            // 486874.476, which appear again on the ipc screen. The 3.564 is also the excess of
            // 63.564 over 60 used on the projects, boq, ipc and measure screens. Editing these
            // numbers on one screen without the others leaves screens disagreeing about the same
            // overrun.
            all["dashboard"] = new ScreenManifest(
                "dashboard", "لوحة المشروع", "home", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("tiles", 4, 0, [], []),
                    new SkeletonBlock("block", 0, 240, [], []),
                    new SkeletonBlock("list", 5, 0, [], []),
                ],
                new EmptyCopy("trend", "المشروع قائم ولم تُسجَّل فيه ذرعة بعد",
                    "اللوحة تقرأ من الذرعات والمستخلصات ولا تقدّر شيئاً: ما لم يُقَس لا يظهر هنا. سجّل أول ذرعة في الموقع، أو استورد الكشف أولاً ليكون للذرعة بندٌ تُسند إليه.",
                    "فتح دفتر الذرعات", "ruler", "استيراد كشف العطاء"),
                new ErrorCopy("تعذّر حساب مؤشرات اللوحة",
                    "أرقام اللوحة تُحسب من الذرعات والمستخلصات لحظة فتحها، ولم يكتمل الحساب. البيانات المحفوظة سليمة. أعد المحاولة، أو افتح الكشف لقراءة الأرقام من مصدرها.",
                    "فتح الكشف"),
                new ConnectionCopy("الأرقام محسوبة على آخر مزامنة", "ثلاث ذرعات على أجهزة الموقع لم تدخل هذا الحساب بعد، فالمنجز أدنى من الواقع بمقدارها.", 3, null),
                new ConnectionCopy("جارٍ إدخال 3 ذرعات في الحساب", "الأرقام تتحدّث سطراً سطراً؛ لا حاجة للانتظار.", 3, 45),
                new LockedCopy("check-double", "لوحة مؤرشفة بتاريخ الإقفال",
                    "المشروع أُقفل في 2026-03-31. ما تراه هو حالة اللوحة لحظة الإقفال، محفوظة كما كانت، لا محسوبة اليوم.",
                    "التقارير التاريخية تُصدَّر من هنا كما هي؛ أي حساب جديد يحتاج إعادة فتح المشروع.",
                    [new StateAction("تصدير لوحة الإقفال", "download", "secondary")]),
                new DeniedCopy("gate", "الأرقام المالية", "مدير المشروع والمحاسب", "لمدير المشروع",
                    "القيمة المصدَّقة والكلفة والهامش تخصّ من يوقّع عليها. الإنجاز والكميات والمعوّقات تخصّك، وهي ظاهرة كاملة.",
                    "نسبة الإنجاز، منحنى S، وقائمة ما يحتاج انتباهك: كلها ظاهرة.",
                    true, []),
                new LimitCopy("المشروع يتضمن عملاً بلا غطاء تعاقدي",
                    [
                        new LimitFigure("بند تجاوز كميته النافذة", [FigurePart.Number(1m, null, 0, false, true, "danger", "inherit")], true),
                        new LimitFigure("الكمية الزائدة", [FigurePart.Qty(3.564m, "م³", 3, true, "danger", "inherit")], true),
                        new LimitFigure("قيمتها", [FigurePart.Amount(486874.476m, "د.ع", 0, true, "danger", "inherit")], true),
                    ],
                    "العمل نُفِّذ وقيس ولن يُمحى. لكنه لا يدخل مستخلصاً قبل أن يُغطّى بأمر تغيير، فيبقى خارج القيمة المصدَّقة حتى ذلك الحين.",
                    [
                        "إصدار أمر تغيير بالفرق على البند 3.1، وقتها يدخل في المستخلص القادم كاملاً.",
                        "مراجعة سطور الورقة إن كان القياس نفسه محل شك.",
                    ],
                    "فتح البند 3.1"));

            // The skeleton ends with a "tree" block whose numbers are all zero. The first limit
            // figure holds a node name as FigurePart.Prose instead of a number, so a LimitFigure
            // can carry text alone. Traced: 63.564 rolled up from the children, minus 60 on the
            // parent, gives the 3.564 excess shown. Both connection copies pass the integer 2, and
            // on other screens the two copies do not always share their integer.
            all["projects"] = new ScreenManifest(
                "projects", "المشاريع وشجرة الأعمال", "projects", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("list", 3, 0, [], []),
                    new SkeletonBlock("tree", 0, 0, [], []),
                ],
                new EmptyCopy("tree", "لا شجرة أعمال لهذا المشروع بعد",
                    "الشجرة هي الطريق الوحيد لجمع الكميات صعوداً: بند ← عنصر ← طابق ← بناية ← قطاع ← مشروع. من دونها تبقى الذرعات أرقاماً لا تُجمع، ولا يُعرف أين وصل القطاع A.",
                    "بناء الشجرة من الكشف تلقائياً", "tree", "إضافة عقدة يدوياً"),
                new ErrorCopy("تعذّر تحميل شجرة الأعمال",
                    "العقد محفوظة ولم يُفقد منها شيء؛ ما تعذّر هو جمع الكميات صعوداً عبرها. أعد المحاولة، أو افتح الكشف لقراءة البنود بلا تجميع.",
                    "فتح الكشف"),
                new ConnectionCopy("الشجرة من آخر مزامنة", "التنقّل والقراءة يعملان كاملين. العقد الجديدة تُحفظ محلياً وتُرفع لاحقاً.", 2, null),
                new ConnectionCopy("جارٍ رفع عقدتين جديدتين", "الشجرة قابلة للتصفّح أثناء الرفع.", 2, 72),
                new LockedCopy("check-double", "الشجرة مثبَّتة بعد اعتماد المستخلص الأول",
                    "شكل الشجرة صار جزءاً من أساس مستخلص معتمد. تثبيتها يمنع أرقام المستخلصات المعتمدة من أن تتغيّر تحتها بعد التوقيع.",
                    "الإضافة تتم بعقدة جديدة تحت أمر تغيير؛ لا تُحذف عقدة دخلت مستخلصاً ولا تُعاد تسميتها.",
                    [
                        new StateAction("إضافة عقدة بأمر تغيير", "plus", "secondary"),
                        new StateAction("سجل تغييرات الشجرة", "history", "quiet"),
                    ]),
                new DeniedCopy("gate", "القيم التعاقدية على العقد", "مدير المشروع", "لمدير المشروع",
                    "الشجرة وكمياتها ونِسب إنجازها ظاهرة كاملة لدورك، هي خريطة العمل. القيمة التعاقدية لكل عقدة رقم تجاري.",
                    "أسماء العقد، كمياتها، ونسبة الإنجاز على كل فرع.",
                    true, []),
                new LimitCopy("مجموع الأبناء تجاوز قيمة العقدة الأم",
                    [
                        new LimitFigure("العقدة", [FigurePart.Prose("وحدة سكنية نموذج A · الأسس")], false),
                        new LimitFigure("المنفَّذ صعوداً", [FigurePart.Qty(63.564m, "م³", 3, true, "danger", "inherit")], true),
                        new LimitFigure("النافذ على الأم", [FigurePart.Qty(60m, "م³", 3, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة", [FigurePart.Qty(3.564m, "م³", 3, true, "danger", "inherit")], true),
                    ],
                    "الجمع صعوداً لا يُقصّ ولا يُخفي: العقدة الأم تعرض ما جاءها من أبنائها حتى لو تجاوز قيمتها، لأن إخفاء الزيادة هنا يعني اكتشافها في المستخلص.",
                    [
                        "رفع قيمة العقدة الأم بأمر تغيير يغطي الزيادة.",
                        "مراجعة كمية الابن الذي سبّبها: العقدة مُعلَّمة في الشجرة.",
                    ],
                    "فتح العقدة"));

            // Only blocks of kind "table" carry a non-empty integer array. Here it has seven
            // values, while the other screens' tables carry six, four or three. The first limit
            // figure is FigurePart.Number with a null value and the text "3.1", so a figure can
            // show a label instead of a quantity. Worked: 63.564 − 60 = 3.564 m³, and 3.564 / 60 =
            // 0.0594, which is the 5.94 shown followed by a prose percent sign. The measure screen
            // repeats the same excess and percentage.
            all["boq"] = new ScreenManifest(
                "boq", "الكشف", "boq", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("tiles", 4, 0, [], []),
                    new SkeletonBlock("table", 10, 0, [1, 5, 1, 1, 1, 1, 2], []),
                ],
                new EmptyCopy("sheet", "لا بنود في الكشف بعد",
                    "الكشف هو العقد نفسه مقروءاً بالأرقام: كل بند بكوده ووصفه وكميته وسعره. تُستورد بنوده من ملف العطاء دفعة واحدة، أو تُدخَل بنداً بنداً حين لا يكون للعطاء ملف.",
                    "استيراد الكشف من ملف العطاء", "upload", "إضافة بند يدوياً"),
                new ErrorCopy("تعذّر تحميل الكشف",
                    "بنود الكشف محفوظة ولم تتغيّر. ما تعذّر هو جلبها إلى هذا الجهاز. أعد المحاولة، وإن تكرّر، آخر نسخة مزامَنة متاحة للقراءة والتصدير.",
                    "فتح آخر نسخة مزامَنة"),
                new ConnectionCopy("الكشف من آخر مزامنة", "القراءة والبحث والتسعير المحلي تعمل. تعديل بند يُحفظ على الجهاز ويُرفع لاحقاً.", 1, null),
                new ConnectionCopy("جارٍ رفع تعديل بند واحد", "الجدول يبقى قابلاً للتصفّح والتحرير.", 1, 80),
                new LockedCopy("check-double", "الكشف مُقفل: المستخلص رقم 3 معتمد عليه",
                    "الكميات التعاقدية والأسعار في الكشف هي أساس مستخلص معتمد وموقَّع. تغييرها بعد ذلك يغيّر رقماً صُرف عليه مال.",
                    "الزيادة والنقصان يدخلان كأمر تغيير يظهر في عمود «التغيير»، فيبقى الأصل والتعديل مقروءين معاً في الأثر.",
                    [
                        new StateAction("إصدار أمر تغيير", "plus", "secondary"),
                        new StateAction("سجل أوامر التغيير", "history", "quiet"),
                    ]),
                new DeniedCopy("gate", "عمودا السعر والمبلغ", "مدير المشروع والمحاسب", "لمدير المشروع",
                    "الأكواد والأوصاف والوحدات والكميات، بما فيها الكمية النافذة، ظاهرة كاملة لدورك، وهي ما تحتاجه للذرعة وللتخطيط اليومي.",
                    "كل عمود كمّي في الجدول، وأوامر التغيير وكمياتها.",
                    true, []),
                new LimitCopy("بند تجاوز كميته النافذة",
                    [
                        new LimitFigure("البند", [FigurePart.Number(null, "3.1", 0, false, false, "default", "sm")], false),
                        new LimitFigure("المنفَّذ تراكمياً", [FigurePart.Qty(63.564m, "م³", 3, true, "danger", "inherit")], true),
                        new LimitFigure("الكمية النافذة", [FigurePart.Qty(60m, "م³", 3, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة",
                            [
                                FigurePart.Qty(3.564m, "م³", 3, true, "danger", "inherit"),
                                FigurePart.Prose(" · "),
                                FigurePart.Number(5.94m, null, 1, true, true, "danger", "inherit"),
                                FigurePart.Prose("٪"),
                            ],
                            true),
                    ],
                    "البند يبقى قابلاً للذرعة: مِقدار لا يمنع تسجيل ما نُفِّذ. ما يمنعه هو المطالبة به قبل غطائه التعاقدي.",
                    [
                        "أمر تغيير يرفع الكمية النافذة إلى المنفَّذ فعلاً.",
                        "مراجعة الذرعات المسندة إلى البند إن كان الخطأ في القياس.",
                    ],
                    "إصدار أمر تغيير"));

            // This is one of three screens, with measure and journal, whose locked copy starts
            // with "signature"; the other ten start with "check-double". Its two connection copies
            // pass different integers, 0 for offline and 1 for syncing. The limit block repeats
            // the boq values 63.564 and 60, the "3.1" label in the same Number(null, ...) form,
            // and the dashboard's 486874.476. Changing the overrun example means updating all of
            // these screens together.
            all["ipc"] = new ScreenManifest(
                "ipc", "المستخلصات", "ipc", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("list", 5, 0, [], []),
                    new SkeletonBlock("doc", 8, 0, [], []),
                ],
                new EmptyCopy("workbook", "لا مستخلص على هذا المشروع بعد",
                    "المستخلص يُبنى من الذرعات المعتمدة داخل فترة: تختار الفترة، فتُجمع كمياتها بأسعار الكشف، ثم تُخصم المحتجزات واسترداد السلفة والضريبة. يحتاج ذرعةً معتمدة واحدة على الأقل ليكون له ما يُطالِب به.",
                    "إنشاء المستخلص الأول", "plus", "فتح دفتر الذرعات"),
                new ErrorCopy("تعذّر تجميع المستخلص",
                    "المستخلصات السابقة سليمة وقابلة للفتح والتصدير. ما تعذّر هو تجميع الفترة الحالية من الذرعات. أعد المحاولة، أو افتح آخر مستخلص معتمد.",
                    "فتح آخر مستخلص معتمد"),
                new ConnectionCopy("المستخلصات للقراءة دون اتصال", "الفتح والتصدير يعملان. الإصدار والاعتماد يحتاجان توقيعاً على الخادم، فيُؤجَّلان إلى عودة الاتصال.", 0, null),
                new ConnectionCopy("جارٍ إرسال المستخلص رقم 5 للاعتماد", "يمكنك مغادرة الشاشة؛ الإرسال يكمل في الخلفية.", 1, 30),
                new LockedCopy("signature", "المستخلص رقم 2 معتمد وموقَّع: نسخة نهائية",
                    "اعتُمد في 2026-06-08 وصُرف عليه. أرقامه وتوقيعاته جزء من سجل مالي، لا مسوّدة.",
                    "التصحيح يكون بمستخلص لاحق يحمل فرق التسوية بإشارته، لا بتعديل المعتمد، فيبقى الأصل والتسوية مقروءين معاً.",
                    [
                        new StateAction("تصدير PDF موقَّع", "pdf", "secondary"),
                        new StateAction("إنشاء مستخلص تسوية", "plus", "quiet"),
                    ]),
                new DeniedCopy("gate", "المبالغ والخصومات", "مدير المشروع والمحاسب ومالك المؤسسة", "لمدير المشروع",
                    "كميات المستخلص وفترته وحالته ظاهرة لك، لأنها ما ذرعتَه بنفسك. تحويلها إلى مبالغ ومحتجزات وضريبة عملٌ تعاقدي يوقّع عليه غيرك.",
                    "أرقام المستخلصات وفتراتها وكمياتها وسلسلة اعتمادها.",
                    true, []),
                new LimitCopy("المستخلص يتضمن كمية بلا غطاء تعاقدي",
                    [
                        new LimitFigure("البند", [FigurePart.Number(null, "3.1", 0, false, false, "default", "sm")], false),
                        new LimitFigure("المطالَب به تراكمياً", [FigurePart.Qty(63.564m, "م³", 3, true, "danger", "inherit")], true),
                        new LimitFigure("المغطّى تعاقدياً", [FigurePart.Qty(60m, "م³", 3, false, "default", "inherit")], false),
                        new LimitFigure("قيمة غير المغطّى", [FigurePart.Amount(486874.476m, "د.ع", 0, true, "danger", "inherit")], true),
                    ],
                    "المستخلص لا يُعتمد بهذه الزيادة. يمكن إصداره الآن بالحد النافذ، ويُرحَّل الفرق إلى المستخلص التالي بعد صدور أمر التغيير، فلا يتأخر صرف ما هو مستحق بسبب ما ليس مستحقاً بعد.",
                    [
                        "إصدار المستخلص بالحد النافذ وترحيل الفرق: الصرف يمضي في موعده.",
                        "تعليق الإصدار حتى يصدر أمر التغيير، فيدخل الفرق في هذا المستخلص.",
                    ],
                    "إصدار بالحد النافذ وترحيل الفرق"));

            // The skeleton has only two blocks, a head and a six-column table. The denied copy is
            // a "panel" passing false and the one-item list ["suppliers"]. Admin and settings also
            // pass one-item lists, while the shell's panel passes an empty list. Several limit
            // figures mix parts: "2 of 10" is Number, Prose, Number. The ages 98 and 29 are each a
            // number followed by a prose unit rather than a Qty with a unit argument.
            all["prices"] = new ScreenManifest(
                "prices", "دفتر الأسعار", "prices", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("table", 10, 0, [4, 1, 2, 2, 3, 1], []),
                ],
                new EmptyCopy("layers", "دفتر الأسعار فارغ",
                    "الدفتر ذاكرة أسعارك: كل مادة وأجرة بمصدرها وتاريخها ومنطقتها، فلا يُستعاد السعر من الذاكرة عند كل تحليل. عشرة أسطر من مواد المشروع الحالي تكفي لأول تحليل سعر.",
                    "استيراد قائمة أسعار", "upload", "إضافة مادة واحدة"),
                new ErrorCopy("تعذّر تحميل دفتر الأسعار",
                    "الأسعار المحفوظة على الجهاز متاحة وتكفي لتحليل سعر كامل. ما تعذّر هو جلب مؤشّر المنصّة وأحدث تحديثات الدفتر المركزي.",
                    "العمل بالنسخة المحفوظة"),
                new ConnectionCopy("الأسعار من آخر مزامنة", "التسعير والتحليل يعملان بالكامل. مؤشّر المنصّة لا يتحدّث دون اتصال.", 0, null),
                new ConnectionCopy("جارٍ تحديث مؤشّر المنصّة", "أسعارك أنت لا تتغيّر؛ المؤشّر سطر مستقل بجانبها.", 0, 55),
                new LockedCopy("check-double", "دفتر أسعار المؤسسة: للقراءة",
                    "هذا الدفتر مركزي وتحكمه إدارة المشتريات، حتى تبقى تحليلات الأسعار عبر المشاريع قابلة للمقارنة بعضها ببعض.",
                    "يمكنك اقتراح سعراً جديداً بمصدره وتاريخه؛ يظهر لمدير المشتريات ويدخل الدفتر باعتماده.",
                    [
                        new StateAction("اقتراح سعر بمصدره", "plus", "secondary"),
                        new StateAction("دفتر أسعار المشروع", "layers", "quiet"),
                    ]),
                new DeniedCopy("panel", "المورّدون وعروضهم", "مدير المشتريات", "لمدير المشتريات",
                    "الأسعار نفسها ظاهرة لك لأنها تدخل في تحليل السعر وفي قرار الصرف اليومي. مَن أعطى السعر ومتى وبأي شروط معلومةٌ تفاوضية تخصّ من يشتري.",
                    "السعر والوحدة والمنطقة وتاريخ آخر تحديث لكل مادة.",
                    false, ["suppliers"]),
                new LimitCopy("أسعار تجاوزت حدّ التقادم",
                    [
                        new LimitFigure("متقادم",
                            [
                                FigurePart.Number(2m, null, 0, false, true, "danger", "inherit"),
                                FigurePart.Prose(" من "),
                                FigurePart.Number(10m, null, 0, false, false, "default", "inherit"),
                            ],
                            true),
                        new LimitFigure("أقدمها", [FigurePart.Prose("سمنت مقاوم")], false),
                        new LimitFigure("عمره",
                            [
                                FigurePart.Number(98m, null, 0, false, true, "danger", "inherit"),
                                FigurePart.Prose(" يوماً"),
                            ],
                            true),
                        new LimitFigure("الحد",
                            [
                                FigurePart.Number(29m, null, 0, false, false, "default", "inherit"),
                                FigurePart.Prose(" يوماً"),
                            ],
                            false),
                    ],
                    "السعر المتقادم لا يُحذف ولا يُخفى، يبقى معلَّماً. لكن تحليل سعر يستند إليه يخرج بعلامة تقادم على وجهه، فلا يُقدَّم عطاءٌ على سعر عمره ثلاثة أشهر دون أن يعرف مُقدِّمه ذلك.",
                    [
                        "تحديث السعر بمصدر جديد: سطرٌ واحد يرفع العلامة عن كل بند يستعمله.",
                        "تعليمه «سعر عقد ثابت» إن كان مثبَّتاً باتفاق، فيُستثنى من حدّ التقادم بمدة الاتفاق.",
                    ],
                    "تحديث الأسعار المتقادمة"));

            // This is the only screen that uses FigurePart.Spec, here for the ratio "1:1.5:3".
            // Worked: the computed 0.5 against the limit of 0.45 gives (0.5 − 0.45) / 0.45 =
            // 0.111…, shown as 11.1 followed by a prose percent sign. The limit copy lists three
            // remedies, as rate also does; every other screen lists two. The skeleton mixes four
            // kinds: head, form, block and table.
            all["mix"] = new ScreenManifest(
                "mix", "حاسبة الخلطة", "mix", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("form", 4, 0, [], []),
                    new SkeletonBlock("block", 0, 200, [], []),
                    new SkeletonBlock("table", 4, 0, [3, 1, 1, 2], []),
                ],
                new EmptyCopy("calculator", "لا خلطة معتمدة لهذا المشروع بعد",
                    "الخلطة المعتمدة هي التي تُطبع على أمر الصبّ وتُقاس عليها المكعّبات. احسب واحدة من درجة المقاومة وصنف التعرّض، ثم اعتمدها لتصبح مرجع الموقع بدل الاجتهاد عند الخلّاطة.",
                    "حساب خلطة جديدة", "calculator", "استيراد خلطة معتمدة من مشروع آخر"),
                new ErrorCopy("تعذّر تحميل جدول التعرّض المرجعي",
                    "الحاسبة لا تقدّر: هي تقرأ الحد الأعلى لنسبة الماء/السمنت والحد الأدنى لمحتوى السمنت من الجدول المرجعي. من دونه تعرض المدخلات ولا تعطي نتيجة. نتيجةٌ بلا حدّ مرجعي أسوأ من لا نتيجة، لأنها تُصبّ.",
                    "فتح آخر خلطة معتمدة"),
                new ConnectionCopy("الحاسبة تعمل كاملة دون اتصال", "الجدول المرجعي محفوظ على الجهاز. اعتماد الخلطة وحده ينتظر الشبكة.", 0, null),
                new ConnectionCopy("جارٍ اعتماد الخلطة ورفعها", "النتيجة أمامك ولا تتغيّر بالرفع.", 1, 85),
                new LockedCopy("check-double", "خلطة معتمدة: C25/30 · 1:1.5:3",
                    "اعتُمدت في 2026-05-12 وطُبعت على 14 أمر صبّ، وقُيست عليها مكعّبات 7 و 28 يوماً. تغييرها يغيّر مرجع خرسانة صُبّت فعلاً.",
                    "احسب خلطة جديدة واعتمدها بنسخة جديدة؛ تبقى القديمة مرجعاً لما صُبّ عليها، بتاريخها.",
                    [
                        new StateAction("نسخة جديدة من الخلطة", "plus", "secondary"),
                        new StateAction("أوامر الصبّ المرتبطة", "history", "quiet"),
                    ]),
                new DeniedCopy("gate", "كلفة المتر المكعّب", "مدير المشروع", "لمدير المشروع",
                    "نِسب الخلطة وكمياتها وحدودها المرجعية ظاهرة كاملة، هي ما يُصبّ به وما يُراجَع عليه في الموقع. كلفة المتر رقم تجاري لا يلزم الخلّاطة.",
                    "النِسب، الكميات للمتر المكعّب، نسبة الماء/السمنت، والغطاء الخرساني.",
                    true, []),
                new LimitCopy("الخلطة لا تطابق حدود صنف التعرّض",
                    [
                        new LimitFigure("الخلطة", [FigurePart.Spec("mix", "1:1.5:3")], false),
                        new LimitFigure("و/س المحسوبة", [FigurePart.Number(0.5m, null, 2, false, true, "danger", "inherit")], true),
                        new LimitFigure("حدّ صنف التعرّض", [FigurePart.Number(0.45m, null, 2, false, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة",
                            [
                                FigurePart.Number(11.1m, null, 1, true, true, "danger", "inherit"),
                                FigurePart.Prose("٪"),
                            ],
                            true),
                    ],
                    "نسبة ماء أعلى من حدّ الصنف، أو سمنت أقل، أو درجة أضعف، كلها تفتح المسام وتقصّر عمر الخرسانة والحديد. العطب لا يظهر عند الصبّ بل بعد سنوات.",
                    [
                        "زِد السمنت بنفس الماء حتى تنزل نسبة الماء/السمنت إلى حدّ الصنف أو تحته.",
                        "اخفض الماء بملدّن بنفس السمنت حتى تبلغ نسبة الماء/السمنت حدّ الصنف.",
                        "ارفع الدرجة إلى أقل درجة تطابق حدود الصنف كلها.",
                    ],
                    "اعتماد الخلطة المطابقة المقترحة"));

            // The third string is "org". Worked: 7 seats used against 5 in the subscription leaves
            // the excess of 2, which matches the "two seats" wording of the explanation. The
            // denied copy is a "panel" with false and ["seatadmin"]. The offline and syncing
            // copies pass 0 and 1 respectively. The table block carries six integers.
            all["admin"] = new ScreenManifest(
                "admin", "المؤسسة والمقاعد", "org", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("tiles", 3, 0, [], []),
                    new SkeletonBlock("table", 6, 0, [3, 2, 1, 1, 1, 1], []),
                ],
                new EmptyCopy("users", "لا مستخدمين غيرك بعد",
                    "مِقدار يُسند الصلاحية بالدور على المشروع لا بالحساب: الشخص نفسه قد يكون مهندس موقع في مشروع ومراقباً في آخر. ادعُ أول زميل وأسنده إلى مشروع، فيرى ما يخصّ دوره وحده.",
                    "دعوة مستخدم", "user", "استيراد فريق من ملف"),
                new ErrorCopy("تعذّر تحميل المقاعد والأدوار",
                    "الصلاحيات السارية لم تتغيّر، والعمل في كل المشاريع مستمر بها. ما تعذّر هو فتح شاشة إدارتها.",
                    "إعادة المحاولة"),
                new ConnectionCopy("إدارة الصلاحيات تحتاج اتصالاً", "الصلاحية تُمنح على الخادم وحده: منحها محلياً يعني جهازاً يقرّر من يرى ماذا. القائمة معروضة للاطلاع.", 0, null),
                new ConnectionCopy("جارٍ تطبيق إسناد جديد", "الإسناد يسري على أجهزة الزميل فور اكتماله.", 1, 40),
                new LockedCopy("check-double", "حساب المؤسسة مُدار مركزياً",
                    "الأدوار في هذه المؤسسة تُزامَن من نظام الموارد البشرية كل ليلة. التعديل هنا سيُستبدل عند المزامنة القادمة، فالشاشة للقراءة.",
                    "التغيير يتم في نظام الموارد البشرية ويظهر هنا خلال 24 ساعة؛ وللحالات العاجلة يمنح مدير المؤسسة دوراً مؤقتاً مدته سبعة أيام.",
                    [
                        new StateAction("منح دور مؤقت", "clock", "secondary"),
                        new StateAction("سجل المزامنة", "history", "quiet"),
                    ]),
                new DeniedCopy("panel", "إدارة المقاعد والأدوار", "مدير المؤسسة", "لمدير المؤسسة",
                    "منح المقاعد وتغيير الأدوار يخصّ من يوقّع على الاشتراك. أمّا ما يخصّك، أي دورك في كل مشروع مُسند إليك، فمعروض كاملاً في الجدول أدناه.",
                    "أدوارك أنت في المشاريع الخمسة، وصلاحيات كل دور منها.",
                    false, ["seatadmin"]),
                new LimitCopy("المقاعد المستخدمة تجاوزت الاشتراك",
                    [
                        new LimitFigure("مستخدم", [FigurePart.Number(7m, null, 0, false, true, "danger", "inherit")], true),
                        new LimitFigure("في الاشتراك", [FigurePart.Number(5m, null, 0, false, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة", [FigurePart.Number(2m, null, 0, true, true, "danger", "inherit")], true),
                    ],
                    "مقعدان لا يستطيعان الدخول حتى تُحلّ الزيادة. عملهما المحفوظ على أجهزتهما سليم ويُرفع فور عودة مقعدهما: لا يضيع قياس بسبب مقعد.",
                    [
                        "تعطيل مقاعد غير نشطة: مقعدان لم يُسجّل منهما دخول منذ أكثر من 90 يوماً.",
                        "رفع الاشتراك بمقعدين؛ الفرق يُحتسب بالتناسب لما تبقّى من المدة.",
                    ],
                    "عرض المقاعد غير النشطة"));

            // The skeleton holds two blocks of kind "form" with different counts, 5 and 4, so a
            // kind may repeat within one list. The locked copy has a single action with the icon
            // "share". The denied copy passes ["orgsettings"]. The usage figures pair 12.4 used
            // with a plan of 10, each followed by a prose unit rather than a Qty unit argument.
            all["settings"] = new ScreenManifest(
                "settings", "الإعدادات", "settings", false, false,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("form", 5, 0, [], []),
                    new SkeletonBlock("form", 4, 0, [], []),
                ],
                new EmptyCopy("doc", "لا قوالب تصدير محفوظة",
                    "القالب يحفظ ترويسة مؤسستك وترتيب أعمدة المستخلص وصيغة التوقيع، فلا تُعاد تهيئة المستند مع كل تصدير. احفظ الإعداد الحالي قالباً، أو استورد قالباً استعملتَه في مشروع سابق.",
                    "حفظ الإعداد الحالي قالباً", "doc", "استيراد قالب من مشروع آخر"),
                new ErrorCopy("تعذّر حفظ الإعداد على الخادم",
                    "الإعداد محفوظ على هذا الجهاز وسارٍ الآن. ما لم يكتمل هو نسخه إلى حسابك، فلن ينتقل بعدُ إلى أجهزتك الأخرى.",
                    "المتابعة بالإعداد المحلي"),
                new ConnectionCopy("الإعدادات المحلية تعمل", "إعدادات المؤسسة معروضة للقراءة حتى يعود الاتصال.", 1, null),
                new ConnectionCopy("جارٍ نسخ الإعداد إلى حسابك", "سيظهر على أجهزتك الأخرى عند فتحها.", 1, 90),
                new LockedCopy("check-double", "إعدادات تفرضها المؤسسة",
                    "الترقيم والتقويم وصيغة التاريخ وترويسة المستندات موحّدة على مستوى المؤسسة، حتى تتطابق المستندات الصادرة من أي مشروع أمام صاحب العمل والمقاول.",
                    "طلب استثناء يُرسل إلى مدير المؤسسة بسببه؛ الاستثناء يُمنح للمشروع لا للجهاز.",
                    [new StateAction("طلب استثناء", "share", "secondary")]),
                new DeniedCopy("panel", "إعدادات المؤسسة", "مدير المؤسسة", "لمدير المؤسسة",
                    "الترقيم والترويسة وسياسة الاحتفاظ تُضبط مرة واحدة لكل المشاريع. إعداداتك الشخصية (اللغة والكثافة ولوحة المفاتيح الرقمية والتنبيهات) تحتها وتعمل كاملة.",
                    "كل إعداد شخصي على هذا الجهاز، والسمة والكثافة.",
                    false, ["orgsettings"]),
                new LimitCopy("مساحة المرفقات تجاوزت حدّ الخطة",
                    [
                        new LimitFigure("مستخدم",
                            [
                                FigurePart.Number(12.4m, null, 1, false, true, "danger", "inherit"),
                                FigurePart.Prose(" غب"),
                            ],
                            true),
                        new LimitFigure("حد الخطة",
                            [
                                FigurePart.Number(10m, null, 0, false, false, "default", "inherit"),
                                FigurePart.Prose(" غب"),
                            ],
                            false),
                        new LimitFigure("الزيادة",
                            [
                                FigurePart.Number(2.4000000000000004m, null, 1, true, true, "danger", "inherit"),
                                FigurePart.Prose(" غب"),
                            ],
                            true),
                    ],
                    "الصور الجديدة تبقى على الأجهزة ولا تُرفع حتى تُحلّ الزيادة. الذرعات والمستخلصات والسجلّات النصية تُحفظ وتُرفع كالمعتاد: لا يتوقف القياس بسبب صورة.",
                    [
                        "أرشفة مرفقات المشاريع المؤرشفة: 8.1 غب قابلة للنقل إلى الأرشيف البارد وتبقى قابلة للاسترجاع.",
                        "رفع سعة الخطة.",
                    ],
                    "أرشفة مرفقات المشاريع المؤرشفة"));

            // Measure and journal are the only screens that pass true for both booleans. Rate and
            // makebuy pass false then true, and the other nine pass false twice. The limit block
            // reproduces the boq overrun: 63.564 − 60 = 3.564 m³ and 3.564 / 60 = 5.94 percent.
            // Here, though, it opens with the cumulative total instead of the "3.1" label. The
            // skeleton ends with a block whose third value is 72.
            all["measure"] = new ScreenManifest(
                "measure", "دفتر الذرعات", "measure", true, true,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("table", 6, 0, [4, 1, 1, 1, 1, 2], []),
                    new SkeletonBlock("block", 0, 72, [], []),
                ],
                new EmptyCopy("ruler", "لا ذرعة على هذا البند بعد",
                    "الذرعة هي القياس كما أُخذ في الموقع: عدد × طول × عرض × ارتفاع، بسطر لكل موضع ومحور. تُجمع من تلقائها وتنتقل إلى المستخلص بلا إعادة إدخال، ويبقى سطرها مقروءاً بعد سنوات.",
                    "تسجيل أول ذرعة", "plus", "نسخ ذرعة من موضع مشابه"),
                new ErrorCopy("تعذّر فتح بنود الكشف",
                    "الذرعات المسجّلة على هذا الجهاز سليمة ومحفوظة محلياً، لم يُفقد قياس. ما تعذّر هو جلب بنود الكشف التي تُسند إليها الذرعة الجديدة.",
                    "التسجيل على آخر بند مفتوح"),
                new ConnectionCopy("تعمل دون اتصال: القياس يُحفظ فور إدخاله", "الموقع أولاً: الدفتر كامل الوظائف دون شبكة. السطور غير المرفوعة معلَّمة «بانتظار الرفع».", 3, null),
                new ConnectionCopy("جارٍ رفع 3 ذرعات", "الشبكة عادت. الجدول يبقى قابلاً للتحرير أثناء الرفع.", 3, 58),
                new LockedCopy("signature", "ورقة معتمدة: مُدرجة في المستخلص رقم 2",
                    "اعتمدها المقيم في 2026-06-30 ودخلت مستخلصاً مصدَّقاً. سطورها كما قيست، ولا يُعدَّل سطرٌ صُرف عليه.",
                    "التصحيح يكون بسطر تسوية سالب على البند نفسه أو بورقة تصحيح مؤرّخة، فيبقى الأصل والتصحيح مقروءين معاً ويُعرف مَن صحّح ومتى ولماذا.",
                    [
                        new StateAction("ورقة تصحيح جديدة", "plus", "secondary"),
                        new StateAction("سجل الورقة", "history", "quiet"),
                    ]),
                new DeniedCopy("gate", "قيمة الورقة", "مدير المشروع", "لمدير المشروع",
                    "الكمية عملُك وهي ظاهرة كاملة بكل سطورها وخصوماتها وتراكمها مقابل الكمية النافذة. تحويلها إلى مبلغ يجري في الكشف، وهناك من يقرأه.",
                    "كل سطر قياس، المجموع، التراكمي، والكمية النافذة.",
                    true, []),
                new LimitCopy("الورقة ترفع البند فوق كميته النافذة",
                    [
                        new LimitFigure("التراكمي بعد الورقة", [FigurePart.Qty(63.564m, "م³", 3, true, "danger", "inherit")], true),
                        new LimitFigure("الكمية النافذة", [FigurePart.Qty(60m, "م³", 3, false, "default", "inherit")], false),
                        new LimitFigure("الزيادة",
                            [
                                FigurePart.Qty(3.564m, "م³", 3, true, "danger", "inherit"),
                                FigurePart.Prose(" · "),
                                FigurePart.Number(5.94m, null, 1, true, true, "danger", "inherit"),
                                FigurePart.Prose("٪"),
                            ],
                            true),
                    ],
                    "سجّل القياس: ما قيس قيس، ومنع تسجيله يعني دفتراً يكذب. مِقدار يحفظ السطر ويعلّمه، ويمنع دخول الزيادة في مستخلص قبل غطائها، فالخطأ يُكتشف اليوم في الموقع، لا بعد شهر في مكتب المحاسبة.",
                    [
                        "حفظ الورقة وطلب أمر تغيير بالفرق: السطر محفوظ ومعلَّم حتى يصدر.",
                        "مراجعة سطور الورقة إن كان الفرق من خطأ قياس لا من عمل زائد.",
                    ],
                    "حفظ وطلب أمر تغيير"));

            // The booleans are false then true. The denied copy starts with "panel" yet passes
            // true and an empty list, the only panel that does, so neither the string nor the flag
            // can be derived from the other. Worked from the explanation text: 1.08 × 1.12 =
            // 1.2096, i.e. 20.96 against a 20 cap, 0.96 points over. The first remedy gives 1.08 ×
            // 1.1111 ≈ 1.19999 and the second gives 1.0714 × 1.12 ≈ 1.19997, each 20.00 when
            // rounded to two places.
            all["rate"] = new ScreenManifest(
                "rate", "تحليل السعر", "rate", false, true,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("block", 0, 120, [], []),
                    new SkeletonBlock("table", 8, 0, [4, 3, 2], []),
                ],
                new EmptyCopy("calculator", "لا تحليل سعر لهذا البند بعد",
                    "التحليل يبني سعر الوحدة من مكوّناته: مواد وهدر وأجور ومعدّات، ثم النفقات العامة والربح. من دونه يبقى السعر رقماً لا يُدافَع عنه أمام صاحب العمل ولا يُراجَع بعد سنة.",
                    "بناء تحليل من دفتر الأسعار", "layers", "إدخال سعر مقطوع مع مبرره"),
                new ErrorCopy("تعذّر تحميل أسعار المكوّنات",
                    "هيكل التحليل معروض كاملاً، وأسعار المكوّنات لم تصل. لن يُعرض سعر وحدة محسوب من مدخلات ناقصة: رقمٌ كهذا يدخل عطاءً ولا يُراجَع.",
                    "العمل بآخر أسعار محفوظة"),
                new ConnectionCopy("الأسعار من آخر مزامنة", "التحليل يُحسب محلياً بالكامل ويُحفظ على الجهاز.", 1, null),
                new ConnectionCopy("جارٍ رفع التحليل", "الأرقام أمامك ولا تتغيّر بالرفع.", 1, 70),
                new LockedCopy("check-double", "سعر معتمد في العقد الموقَّع",
                    "هذا السعر مُدرج في الكشف الموقَّع، وكل مستخلص حتى الآن حُسب عليه. تعديله بأثر رجعي يغيّر مبالغ صُرفت.",
                    "تحليل جديد يُنشأ لبند أمر تغيير أو لبند مستحدث؛ السعر التعاقدي يبقى كما وُقّع، ويُقارَن التحليلان جنباً إلى جنب.",
                    [
                        new StateAction("تحليل لأمر تغيير", "plus", "secondary"),
                        new StateAction("مقارنة بالتحليل الأصلي", "trend", "quiet"),
                    ]),
                new DeniedCopy("panel", "تحليل الكلفة والهامش", "مدير المشروع ومهندس المكتب الفني", "لمدير المشروع",
                    "التحليل يكشف كلفة المؤسسة وهامشها، وهو مقصور على من يسعّر ويوقّع. سعر العطاء للوحدة، وهو ما تحتاجه لاحتساب المستخلص، ظاهر لك في الكشف.",
                    "سعر العطاء للوحدة، ووصف البند وكميته.",
                    true, []),
                new LimitCopy("النفقات العامة والربح تتجاوزان سقف شروط العطاء",
                    [
                        new LimitFigure("المطبَّق",
                            [
                                FigurePart.Number(20.960000000000022m, null, 2, false, true, "danger", "inherit"),
                                FigurePart.Prose("٪"),
                            ],
                            true),
                        new LimitFigure("سقف العطاء",
                            [
                                FigurePart.Number(20m, null, 0, false, false, "default", "inherit"),
                                FigurePart.Prose("٪"),
                            ],
                            false),
                        new LimitFigure("الزيادة",
                            [
                                FigurePart.Number(0.9600000000000222m, null, 2, true, true, "danger", "inherit"),
                                FigurePart.Prose("٪"),
                                FigurePart.Prose(" نقطة"),
                            ],
                            true),
                    ],
                    "النسبتان تتراكبان ولا تُجمعان: 8٪ نفقات عامة ثم 12٪ ربح تعطي 1.08 × 1.12 = 20.96٪ على الكلفة المباشرة، لا 20٪. الفرق يظهر في المقارنة الفنية ويُسقط العطاء.",
                    [
                        "خفض الربح إلى 11.11٪ مع بقاء النفقات 8٪: الحاصل 20.00٪ بالضبط.",
                        "خفض النفقات العامة إلى 7.14٪ مع بقاء الربح 12٪.",
                        "تقديم مبرر مُرفق إن كان السقف يقبل الاستثناء بشروط العطاء نفسها.",
                    ],
                    "ضبط النسب على السقف"));

            // The third string is "rate", the same as the rate screen's, so that argument is not
            // unique across screens. The booleans are false then true, as on rate. Worked: 132675
            // internal against 130000 supplied leaves 132675 − 130000 = 2675. The break-even
            // figure is prose rather than a number, so a LimitFigure can state that no value
            // exists. Both connection copies pass 0.
            all["makebuy"] = new ScreenManifest(
                "makebuy", "التصنيع أم الشراء", "rate", false, true,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("block", 0, 96, [], []),
                    new SkeletonBlock("table", 6, 0, [4, 2, 2, 2], []),
                ],
                new EmptyCopy("layers", "لا عرض تجهيز للمقارنة",
                    "المقارنة تحتاج طرفين: كلفة التصنيع الداخلي من تحليل السعر، وعرض مجهّز واحد على الأقل بسعره وشروطه وصلاحيته. بطرف واحد تصير المقارنة رأياً، لا قراراً.",
                    "إضافة عرض مجهّز", "plus", "فتح الكلفة الداخلية"),
                new ErrorCopy("تعذّر تحميل عروض المجهّزين",
                    "الكلفة الداخلية محسوبة ومعروضة. العروض محفوظة ولم تتغيّر؛ ما تعذّر هو جلبها. لن تُعرض مقارنة بطرف واحد.",
                    "عرض الكلفة الداخلية وحدها"),
                new ConnectionCopy("المقارنة تعمل بالعروض المحفوظة", "إضافة عرض جديد أو التحقق من صلاحيته يحتاج اتصالاً.", 0, null),
                new ConnectionCopy("جارٍ تحديث صلاحية العروض", "الأرقام المعروضة لا تتغيّر إلا إن تغيّر العرض نفسه.", 0, 35),
                new LockedCopy("check-double", "قرار مُتَّخذ ومسجَّل: تجهيز جاهز",
                    "اتُّخذ في 2026-06-08 على أساس الفرق المعروض، وأُرفق بأمر الشراء ودخل الأثر بمبرره وبمن وقّعه.",
                    "المراجعة تُنشئ مقارنة جديدة بتاريخها وأسعارها؛ القرار الأصلي يبقى بمبرره، فيُعرف على أي أرقام اتُّخذ.",
                    [
                        new StateAction("مقارنة جديدة بأسعار اليوم", "repeat", "secondary"),
                        new StateAction("أمر الشراء المرتبط", "doc", "quiet"),
                    ]),
                new DeniedCopy("gate", "الكلفة الداخلية", "مدير المشروع", "لمدير المشروع",
                    "عروض المجهّزين وأسعارها وشروطها ظاهرة لك، لأنك من يستلم المادة ويردّ المخالف. كلفتنا الداخلية وهامشها ليسا من عمل الاستلام.",
                    "العروض، أسعارها، صلاحيتها، وشروط التسليم والدفع.",
                    true, []),
                new LimitCopy("الكلفة المتغيّرة للتصنيع تتجاوز سعر التجهيز",
                    [
                        new LimitFigure("متغيّرة داخلياً", [FigurePart.Amount(132675m, "د.ع", 0, true, "danger", "inherit")], true),
                        new LimitFigure("سعر التجهيز", [FigurePart.Amount(130000m, "د.ع", 0, false, "default", "inherit")], false),
                        new LimitFigure("الفرق للمتر", [FigurePart.Amount(2675m, "د.ع", 0, true, "danger", "inherit")], true),
                        new LimitFigure("حجم التعادل", [FigurePart.Prose("لا يوجد")], false),
                    ],
                    "الفرق متغيّر لا ثابت: كل متر مكعّب إضافي يوسّعه بدل أن يبتلعه. لا يوجد حجم يقلب المقارنة، وأي رقم تعادل يُعرض هنا سيكون اختراعاً يُكتشف في الموقع.",
                    [
                        "خفض الهدر إلى 14.60٪ أو أقل، عندها تتساوى الكلفتان، وتحته يصير التصنيع أرخص.",
                        "التفاوض على سعر التجهيز، أو قبول الشراء وهو الأرخص عند كل حجم حالياً.",
                    ],
                    "فتح بنود الهدر"));

            // This is the last of the thirteen entries and the second screen with both booleans
            // true. Worked: 62 attached against a limit of 50 gives the excess of 12. The first
            // two figures append a prose unit, but the excess figure has none. The locked copy
            // starts with "signature" and its second action uses the "pdf" icon, as ipc's first
            // action does.
            all["journal"] = new ScreenManifest(
                "journal", "السجل والتقارير", "journal", true, true,
                [
                    new SkeletonBlock("head", 0, 0, [], []),
                    new SkeletonBlock("list", 4, 0, [], []),
                    new SkeletonBlock("doc", 6, 0, [], []),
                ],
                new EmptyCopy("doc", "لا قيد في سجل اليوم",
                    "السجل اليومي هو ما يُحتجّ به بعد سنة: الطقس، والعمالة بالمهن، والمعدّات العاملة والمتوقفة، والمعوّقات، وما نُفِّذ. قيدٌ صادق يوم التوقّف أثمن من عشرة أيام ناجحة بلا قيد.",
                    "فتح سجل اليوم", "plus", "نسخ هيكل سجل الأمس"),
                new ErrorCopy("تعذّر رفع قيود اليوم",
                    "القيود والصور محفوظة على الجهاز بترتيبها وتوقيتها. ما تعذّر هو رفعها. لن يُفقد قيد، ولن يُرسل تقرير ناقص إلى صاحب العمل.",
                    "عرض طابور الرفع"),
                new ConnectionCopy("تعمل دون اتصال: القيد والصور تُحفظ محلياً", "الملاحظة الصوتية تُحفظ كما هي وتُفرَّغ نصاً عند عودة الاتصال؛ صوتها لا يضيع.", 3, null),
                new ConnectionCopy("جارٍ رفع 3 قيود و 11 صورة", "الكتابة تستمر أثناء الرفع، والتقرير يُبنى من المرفوع وغير المرفوع معاً.", 3, 48),
                new LockedCopy("signature", "تقرير مُرسل إلى صاحب العمل: نسخة نهائية",
                    "أُرسل في 2026-09-16 برقم صادر ووصل إشعار استلامه. ما أُرسل لا يُعدَّل في مكانه، وإلا فقد التقرير معناه.",
                    "التصحيح يُرسل ملحقاً مؤرّخاً يشير إلى رقم التقرير الأصلي وبنده، فيُقرأ الاثنان معاً.",
                    [
                        new StateAction("إرسال ملحق تصحيح", "plus", "secondary"),
                        new StateAction("نسخة PDF المرسلة", "pdf", "quiet"),
                    ]),
                new DeniedCopy("gate", "الكلف في التقرير", "مدير المشروع", "لمدير المشروع",
                    "القيد اليومي كله يخصّك: الطقس والعمالة والمعدّات والمعوّقات والصور والأعمال المنجزة. كتل الكلفة في قالب التقرير تُملأ من الكشف، ويقرؤها من يوقّع عليه.",
                    "كل كتلة وصفية وكمّية في القالب، والمرفقات.",
                    true, []),
                new LimitCopy("مرفقات القيد تجاوزت الحد",
                    [
                        new LimitFigure("مرفَق",
                            [
                                FigurePart.Number(62m, null, 0, false, true, "danger", "inherit"),
                                FigurePart.Prose(" صورة"),
                            ],
                            true),
                        new LimitFigure("الحد للقيد",
                            [
                                FigurePart.Number(50m, null, 0, false, false, "default", "inherit"),
                                FigurePart.Prose(" صورة"),
                            ],
                            false),
                        new LimitFigure("الزيادة", [FigurePart.Number(12m, null, 0, true, true, "danger", "inherit")], true),
                    ],
                    "الصور الزائدة محفوظة على الجهاز ومعلَّمة، ولم تُرفع. القيد نفسه رُفع كاملاً: التقرير لا ينتظر صورة.",
                    [
                        "إسناد الصور الزائدة إلى قيد ثانٍ لليوم نفسه: الحد على القيد لا على اليوم.",
                        "حذف المكرّر منها؛ المعروضة مرتّبة بالتشابه لتسهيل ذلك.",
                    ],
                    "فتح الصور غير المرفوعة"));

            // Publishing happens only here, after the thirteenth entry is built. Before this
            // assignment All is null, so no code earlier in the constructor may call For or read
            // All; doing so would throw NullReferenceException and fail the whole type
            // initializer. After this point the class never writes to the dictionary again.
            All = all;
        }
    }
}
