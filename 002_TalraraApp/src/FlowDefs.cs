/*
 * Holds the screens and transitions of five walkthroughs as fixed in-memory data, with no
 * behaviour beyond a lookup by flow id. Each flow has an id, a title line, a subtitle line, an
 * ordered list of stage labels, the key of its first step and a dictionary of steps keyed by step
 * id. Each step's actions name a target step key in the same flow, so a screen moves through a
 * flow by taking the chosen action's target and looking it up in that flow's step dictionary.
 * Order, StepCount and the keys of All describe the same five flows and must be edited together.
 * For is the checked way to get one flow by id.
 */
namespace Talrara.App;

/// <summary>
/// The five flow specifications, defined as pure data rather than inside a page, so that
/// whichever screen renders them only needs this class.
/// </summary>
public static class FlowDefs
{
    /// <summary>The five flows, in order (f1–f5).</summary>
    public static IReadOnlyList<string> Order { get; } = ["f1", "f2", "f3", "f4", "f5"];

    /// <summary>Total number of steps across all the flows this file defines.</summary>
    public const int StepCount = 52;

    public static IReadOnlyDictionary<string, FlowDef> All { get; } =
        new Dictionary<string, FlowDef>(StringComparer.Ordinal)
        {
            ["f1"] = new(
                "f1",
                "التشغيل الأول: من مشروع فارغ إلى كشف مُسعَّر",
                "كل خطوة يمكن تخطّيها وتُستأنف من حيث توقّفت.",
                ["المشروع", "نوع العمل", "شجرة الأعمال", "الكشف", "دفتر الأسعار", "أول سعر", "تمّ"],
                "welcome",
                new Dictionary<string, FlowStep>(StringComparer.Ordinal)
                {
                    ["welcome"] = new(
                        "welcome", "المشروع", "building", "normal",
                        LeadKicker: "الخطوة الأولى",
                        Title: "ابدأ من العقد الذي بين يديك",
                        Lead: "مِقدار لا يطلب منك بناء شيء من الصفر. أعطِه اسم المشروع ونوعه وملف العطاء، وسيكون أمامك خلال دقائق كشفٌ بكمياته وشجرة أعمال وأول تحليل سعر.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إنشاء المشروع الأول", "plus", "basics", "primary"),
                            new("لديّ دعوة إلى مشروع قائم", "share", "invited", "quiet"),
                            new("أُكمل إعداداً بدأته", "history", "resume", "ghost"),
                        ]),

                    ["invited"] = new(
                        "invited", "المشروع", "users", "ok",
                        Title: "انضممت إلى مجمّع النهرين السكني",
                        Lead: "أسندك مدير المشروع بدور «مهندس موقع». الشجرة والكشف والأسعار موجودة بالفعل، فلا إعداد عليك.",
                        Support: "ما تراه يعتمد على دورك: الكميات والذرعات ظاهرة لك كاملة، والأرقام المالية لمن يوقّع عليها.",
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("فتح دفتر الذرعات", "ruler", "done", "primary"),
                            new("أُنشئ مشروعاً خاصاً بي بدل ذلك", null, "basics", "quiet"),
                        ]),

                    ["resume"] = new(
                        "resume", "المشروع", "history", "warn",
                        LeadKicker: "عودة",
                        Title: "تكملة الإعداد — توقفت عند استيراد الكشف",
                        Lead: "المشروع وشجرة أعماله محفوظان. لم يبقَ إلا الكشف والأسعار، وكلاهما يمكن تأجيله.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("أكمل من استيراد الكشف", "upload", "boq", "primary"),
                            new("ابدأ من أول خطوة", null, "welcome", "quiet"),
                        ]),

                    ["basics"] = new(
                        "basics", "المشروع", "doc", "normal",
                        Title: "تعريف المشروع",
                        Lead: "اسمُه ورقم عقده يكفيان للبدء. البقية تُملأ لاحقاً من الكشف نفسه.",
                        Support: "لا شيء هنا نهائي. كل حقل قابل للتعديل بعد الإنشاء.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("التالي — نوع العمل", "chevron-start", "type", "primary"),
                            new("حفظ ومتابعة لاحقاً", null, "saved", "quiet"),
                        ]),

                    ["saved"] = new(
                        "saved", "المشروع", "check", "ok",
                        Title: "محفوظ — تعود إليه متى شئت",
                        Lead: "المشروع موجود الآن بخطوته. عند فتح مِقدار في المرة القادمة سيسألك إن كنت تريد إكمال الإعداد من حيث توقفت.",
                        Support: null,
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("أكمل الآن", null, "type", "primary"),
                            new("إغلاق", null, "welcome", "quiet"),
                        ]),

                    ["type"] = new(
                        "type", "نوع العمل", "tree", "normal",
                        LeadKicker: "لماذا نسأل",
                        Title: "ما نوع هذا المشروع؟",
                        Lead: "من النوع نبني لك هيكل الأعمال المبدئي، فتبدأ من شجرة فيها شيء لا من شجرة فارغة وزرّ «+». يمكنك تعديل الهيكل بعد ذلك كما تشاء.",
                        Support: "لا يوجد نوع يطابق مشروعك؟ ابدأ بالأقرب — الهيكل كله قابل للتعديل والحذف.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تخطّي — أبني الشجرة بنفسي لاحقاً", null, "boq", "quiet"),
                        ]),

                    ["tree"] = new(
                        "tree", "شجرة الأعمال", "tree", "normal",
                        Title: "هذا هو الهيكل المبدئي",
                        Lead: "عدّل الأعداد وسترى الشجرة تتغيّر. العُقد المتكرّرة تُجمع في عقدة واحدة بمضاعِف، فلا تُكرّر أربع وعشرين وحدة سكنية في القائمة.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("اعتماد الهيكل", "check", "boq", "primary"),
                            new("تخطّي — لاحقاً", null, "boq", "quiet"),
                        ]),

                    ["boq"] = new(
                        "boq", "الكشف", "sheet", "normal",
                        LeadKicker: "الطريق الافتراضي",
                        Title: "استورد كشف العطاء",
                        Lead: "العمل الحقيقي يبدأ من جدول الكميات الذي أرسله لك صاحب العمل. ارفع الملف كما هو — بترويسته وصفوفه الفارغة وأعمدته الزائدة — ونحن نقرأه.",
                        Support: "ليس لديك ملف؟ الإدخال اليدوي متاح، وبندٌ واحد يكفي للبدء.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("اختيار ملف", "upload", "boqMap", "primary"),
                            new("إدخال يدوي", "plus", "boqManual", "secondary"),
                            new("تخطّي — الكشف لاحقاً", null, "prices", "quiet"),
                        ]),

                    ["boqMap"] = new(
                        "boqMap", "الكشف", "sheet", "normal",
                        LeadKicker: "كشف العطاء — مجمّع النهرين.xlsx",
                        Title: "طابقنا الأعمدة — راجعها",
                        Lead: "قرأنا الترويسة وخمّنّا ما يقابل كل عمود. العمود الذي لم نتأكد منه مُعلَّم، وما عداه جاهز.",
                        Support: "عمود «السعر المفرد» ثقتُه منخفضة لأن الملف يحوي عمودين بأرقام قريبة. راجعه قبل المتابعة.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("متابعة — 3 صفوف تحتاج قراراً", "chevron-start", "boqIssues", "primary"),
                            new("الملف خطأ — اختيار غيره", null, "boq", "quiet"),
                        ]),

                    ["boqIssues"] = new(
                        "boqIssues", "الكشف", "alert", "warn",
                        Title: "ثلاثة صفوف لن نقرّر عنك فيها",
                        Lead: "صفٌّ يختفي عند الاستيراد هو بندٌ لا يكتشفه المقاول إلا حين يسأله مهندس صاحب العمل عنه. فلا نتجاهل شيئاً بصمت.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("استيراد 184 سطراً", "check", "boqDone", "primary"),
                            new("تنزيل تقرير الملاحظات", "download", "boqIssues", "quiet"),
                        ]),

                    ["boqDone"] = new(
                        "boqDone", "الكشف", "check", "ok",
                        Title: "استُورد الكشف — 184 بنداً",
                        Lead: "الكميات والأوصاف والوحدات في مكانها. الأسعار المستوردة موضوعة كما في العطاء، وستُقارَن بتحليلك حين تبنيه.",
                        Support: "ثلاثة عشر بنداً بلا عقدة في الشجرة: تعمل تماماً، لكنها لا تُجمع صعوداً حتى تُسنَد.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("التالي — دفتر الأسعار", "chevron-start", "prices", "primary"),
                        ]),

                    ["boqManual"] = new(
                        "boqManual", "الكشف", "plus", "normal",
                        Title: "أضف أول بند",
                        Lead: "بندٌ واحد يكفي. يمكنك إضافة البقية لاحقاً، أو استيراد ملف حين يصلك.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إضافة البند", "plus", "prices", "primary"),
                            new("بل أستورد ملفاً", null, "boq", "quiet"),
                        ]),

                    ["boqFailed"] = new(
                        "boqFailed", "الكشف", "alert", "danger",
                        Title: "تعذّرت قراءة الملف",
                        Lead: "الملف محميّ بكلمة مرور. مِقدار لا يفتح الملفات المحمية، ولن يطلب منك كلمة المرور.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("رفع ملف آخر", "upload", "boq", "primary"),
                            new("إدخال يدوي", null, "boqManual", "secondary"),
                        ]),

                    ["prices"] = new(
                        "prices", "دفتر الأسعار", "layers", "normal",
                        LeadKicker: "الخطوة التي تُنسى",
                        Title: "نبدأ دفترك بأسعار المنطقة",
                        Lead: "تحليل السعر يسحب من دفتر الأسعار. دفترٌ فارغ في هذه اللحظة يعني شاشة تحليل بلا أرقام — وهنا ينتهي الإعداد عادةً.",
                        Support: "هذه أسعار مؤشّر لا أسعار مورّديك. كل سعر تعدّله يصبح سعرك بمصدرك وتاريخك، ويعلو على المؤشّر.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("ابدأ بهذه الأسعار", "check", "rate", "primary"),
                            new("استيراد قائمة أسعاري", "upload", "rate", "secondary"),
                            new("تخطّي", null, "pricesSkipped", "quiet"),
                        ]),

                    ["pricesSkipped"] = new(
                        "pricesSkipped", "دفتر الأسعار", "alert", "warn",
                        Title: "بلا أسعار، الخطوة التالية تعرض هيكلاً بلا أرقام",
                        Lead: "يمكنك المتابعة — لا شيء يُمنع. لكن تحليل السعر سيظهر بمكوّناته فارغة حتى تضيف أول سعر، ولن يُخرج سعر وحدة من مدخلات ناقصة.",
                        Support: null,
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("حسناً، ابدأ بأسعار المنطقة", "layers", "rate", "primary"),
                            new("متابعة بلا أسعار", null, "rateEmpty", "quiet"),
                        ]),

                    ["pricesOffline"] = new(
                        "pricesOffline", "دفتر الأسعار", "offline", "normal",
                        Title: "بذور الأسعار تحتاج اتصالاً",
                        Lead: "أنت دون اتصال الآن. المشروع والشجرة والكشف كلها محفوظة على الجهاز، وأسعار المنطقة تُضاف من تلقائها عند عودة الشبكة.",
                        Support: null,
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("متابعة — وأضِفها لاحقاً", null, "rateEmpty", "primary"),
                            new("إعادة المحاولة", "repeat", "prices", "quiet"),
                        ]),

                    ["rate"] = new(
                        "rate", "أول سعر", "calculator", "ok",
                        LeadKicker: "اللحظة التي يفهم فيها المقاول ما اشترى",
                        Title: "أول تحليل سعر — والأرقام موجودة",
                        Lead: "اخترنا لك أكبر بند بالقيمة. المكوّنات مسحوبة من الدفتر الذي بذرناه قبل قليل، فالسعر يخرج الآن لا بعد أسبوع.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("اعتماد السعر", "check", "done", "primary"),
                            new("تعديل النسب أولاً", null, "rate", "quiet"),
                        ]),

                    ["rateEmpty"] = new(
                        "rateEmpty", "أول سعر", "calculator", "warn",
                        Title: "هيكل التحليل جاهز — والأسعار ناقصة",
                        Lead: "هذا ما يبدو عليه التحليل بلا دفتر أسعار: المكوّنات معروفة والأرقام لا. لن يُعرض سعر وحدة محسوب من مدخلات ناقصة، لأن رقماً كهذا يدخل عطاءً ولا يُراجَع.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("أضف أسعار المنطقة الآن", "layers", "rate", "primary"),
                            new("إنهاء الإعداد بدونها", null, "done", "quiet"),
                        ]),

                    ["done"] = new(
                        "done", "تمّ", "check", "ok",
                        Title: "المشروع جاهز للعمل عليه",
                        Lead: "ما صار موجوداً الآن، وكله قابل للتعديل:",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("سجّل أول ذرعة", "ruler", "welcome", "primary"),
                            new("ادعُ زميلاً", "user", "welcome", "secondary"),
                            new("افتح لوحة المشروع", null, "welcome", "quiet"),
                        ]),
                }),

            ["f2"] = new(
                "f2",
                "تعارض المزامنة",
                "المبالغ لا تُدمج تلقائياً، والرفض يشرح سببه ويعرض الحل.",
                ["الطابور", "التعارض", "القرار", "الرفع"],
                "queue",
                new Dictionary<string, FlowStep>(StringComparer.Ordinal)
                {
                    ["queue"] = new(
                        "queue", "الطابور", "upload", "normal",
                        LeadKicker: "خمسة عناصر على هذا الجهاز",
                        Title: "ما لم يصل الخادم بعد",
                        Lead: "ثلاثة بانتظار الشبكة، وواحد فيه تعارض، وواحد رفضه الخادم. كل واحد منها محفوظ محلياً، ولا يزول إلا بقرارك.",
                        Support: "لا مسار في هذه الشاشة يفقد عملك. الحذف وحده يفقد، ولا يحذف شيء قبل أن يُقال لك بالضبط ماذا سيضيع.",
                        Surface: "wide",
                        Final: true,
                        Actions:
                        [
                            new("رفع كل ما ينتظر", "sync", "sent", "primary"),
                            new("حلّ التعارض أولاً", "layers", "conflict", "secondary"),
                        ]),

                    ["conflict"] = new(
                        "conflict", "التعارض", "layers", "warn",
                        LeadKicker: "سعر البند 3.1 — خرسانة مسلحة للأسس",
                        Title: "سعرٌ واحد، قيمتان",
                        Lead: "غُيّرت القيمة في مكانين بين آخر مزامنة والآن. مِقدار لا يدمج مبلغين ولا يختار الأحدث: مبلغٌ لم يختره أحد ينتهي في مستخلص.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("افتح التحليلين للمقارنة", "calculator", "compare", "secondary"),
                            new("أجّل القرار — يبقى في الطابور", null, "queue", "quiet"),
                        ]),

                    ["compare"] = new(
                        "compare", "التعارض", "calculator", "normal",
                        LeadKicker: null,
                        Title: "التحليلان جنباً إلى جنب",
                        Lead: "الفرق كله في سطر السمنت: تحليلك على 120 د.ع/كغم، وتحليل م. علي على 134 — وهو سعر مؤشّر المنصّة بتاريخ اليوم.",
                        Support: "سعر المؤشّر أحدث، وسعر مورّدك أصدق لعقدك. القرار قرارك، ويُسجَّل باسمك.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("أبقِ قيمتي — سعر المورّد", null, "chosen", "primary"),
                            new("أبقِ قيمة الخادم — سعر المؤشّر", null, "chosen", "secondary"),
                        ]),

                    ["chosen"] = new(
                        "chosen", "القرار", "check", "ok",
                        Title: "سُجّل الاختيار باسمك وتاريخه",
                        Lead: "القيمة المختارة صارت سعر البند، والقيمة الأخرى لم تُمحَ: تبقى في سجل السعر بمن أدخلها ومتى، فيُقرأ الاختيار بعد سنة.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("متابعة الرفع", "sync", "sent", "primary"),
                        ]),

                    ["rejStatus"] = new(
                        "rejStatus", "القرار", "alert", "danger",
                        LeadKicker: "تعذّر اعتماد الورقة ذ-2026-041",
                        Title: "الخادم رفض — وهذا سببه",
                        Lead: "المستخلص رقم 3 اعتُمد في 2026-06-30، والورقة تخصّ فترته. اعتمادها الآن يغيّر أساس مستخلص مصدَّق.",
                        Support: "«تعذّر الحفظ» كان سيعني أن المهندس يعيد الإدخال أو يتركه. الرسالة أعلاه تعني أنه يعرف ماذا يفعل الآن.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إنشاء ورقة التصحيح", "plus", "sent", "primary"),
                            new("عودة إلى الطابور", null, "queue", "quiet"),
                        ]),

                    ["rejIpc"] = new(
                        "rejIpc", "القرار", "lock", "danger",
                        LeadKicker: "المستخلص رقم 2 مصدَّق — لا يقبل تعديلاً",
                        Title: "المستخلص مصدَّق — والتعديل لا يدخله",
                        Lead: "صُدّق في 2026-06-08 وصُرف عليه. أرقامه جزء من سجل مالي، والتعديل عليه يغيّر رقماً صُرف.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إنشاء مستخلص التسوية", "plus", "sent", "primary"),
                            new("عودة إلى الطابور", null, "queue", "quiet"),
                        ]),

                    ["discard"] = new(
                        "discard", "القرار", "alert", "danger",
                        Title: "حذف من الطابور — وهذا بالضبط ما سيضيع",
                        Lead: "الحذف لا يُلغي رفعاً فحسب؛ يمحو ما لم يصل الخادم ولا يوجد منه نسخة أخرى. اقرأ القائمة قبل أن تؤكّد.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إعادة المحاولة بدل الحذف", "repeat", "sent", "primary"),
                            new("احذف — أفهم ما سيضيع", "close", "discarded", "danger"),
                            new("إلغاء", null, "queue", "quiet"),
                        ]),

                    ["discarded"] = new(
                        "discarded", "القرار", "close", "warn",
                        Title: "حُذف العنصر من الطابور",
                        Lead: "بقي أثرٌ في سجل المشروع بأن عنصراً حُذف قبل رفعه، بمن حذفه ومتى — لا بمحتواه. السجل لا يُخفي أن شيئاً كان هنا.",
                        Support: null,
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("عودة إلى الطابور", null, "queue", "primary"),
                        ]),

                    ["sent"] = new(
                        "sent", "الرفع", "check", "ok",
                        Title: "رُفع كل شيء — الطابور فارغ",
                        Lead: "أربعة عناصر وصلت الخادم، وواحد صار ورقة تصحيح جديدة في طريقه. لا شيء من عمل اليوم بقي على هذا الجهاز وحده.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("عودة إلى العمل", null, "queue", "primary"),
                        ]),
                }),

            ["f3"] = new(
                "f3",
                "تجاوز الكمية وأمر التغيير",
                "القياس يُحفظ كما أُدخل، ثم المبرّر، ثم الاعتماد، فترتفع الكمية النافذة.",
                ["الذرعة", "التجاوز", "أمر التغيير", "الاعتماد", "الكمية النافذة"],
                "guard",
                new Dictionary<string, FlowStep>(StringComparer.Ordinal)
                {
                    ["guard"] = new(
                        "guard", "الذرعة", "alert", "danger",
                        LeadKicker: "الورقة ذ-2026-047 · عشر قواعد على المحور C-1",
                        Title: "الورقة ترفع البند فوق كميته النافذة",
                        Lead: "سجّل القياس: ما قيس قيس، ومنع تسجيله يعني دفتراً يكذب. ما يُمنع هو المطالبة بالزيادة قبل غطائها التعاقدي.",
                        Support: "الورقة محفوظة الآن ومعلَّمة. الخطوة التالية تحوّل الزيادة وحدها إلى أمر تغيير، وتترك الأصل كما هو.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تسجيل كأمر تغيير", "plus", "prefill", "primary"),
                            new("مراجعة سطور الورقة", "ruler", "review", "secondary"),
                            new("حفظ وعدم المطالبة الآن", null, "shelved", "quiet"),
                        ]),

                    ["review"] = new(
                        "review", "الذرعة", "ruler", "normal",
                        Title: "سطور الورقة كما أُدخلت",
                        Lead: "إن كان الفرق من خطأ قياس لا من عمل زائد، فالتصحيح هنا قبل أن يصير أمر تغيير.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("السطور صحيحة — تابع", "check", "prefill", "primary"),
                            new("تعديل سطر", null, "review", "quiet"),
                        ]),

                    ["shelved"] = new(
                        "shelved", "الذرعة", "archive", "warn",
                        Title: "محفوظة ومعلَّمة — خارج المطالبة",
                        Lead: "الزيادة موجودة في الدفتر ولا تدخل مستخلصاً. تظهر في لوحة المشروع كعملٍ بلا غطاء تعاقدي حتى يُتّخذ قرار.",
                        Support: null,
                        Surface: "card",
                        Final: false,
                        Actions:
                        [
                            new("بل أحوّلها إلى أمر تغيير", "plus", "prefill", "primary"),
                            new("عودة", null, "guard", "quiet"),
                        ]),

                    ["prefill"] = new(
                        "prefill", "أمر التغيير", "plus", "normal",
                        LeadKicker: "لا تُعِد كتابة شيء",
                        Title: "أمر التغيير مُعبّأ من قياسك",
                        Lead: "السطور التي أدخلتَها قبل قليل منقولة كما هي — الأبعاد والعدد والخصومات. الزيادة محسوبة منها، والسعر هو سعر البند التعاقدي.",
                        Support: "السعر هنا هو سعر العطاء نفسه. أمر تغيير بسعر جديد يحتاج تحليل سعر مرفقاً، وهو مسار آخر.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("التالي — المبرّر", "chevron-start", "justify", "primary"),
                            new("تعديل الكمية يدوياً", null, "prefill", "quiet"),
                        ]),

                    ["justify"] = new(
                        "justify", "أمر التغيير", "doc", "normal",
                        Title: "لماذا زادت الكمية؟",
                        Lead: "هذا هو الحقل الذي يُقرأ بعد سنة في اجتماع مطالبات. اكتبه كما ستدافع عنه: بالمخطط ورقمه، وبمن كان حاضراً.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تقديم للاعتماد", "share", "pending", "primary"),
                            new("حفظ كمسودة", null, "prefill", "quiet"),
                        ]),

                    ["pending"] = new(
                        "pending", "الاعتماد", "clock", "warn",
                        Title: "قيد الاعتماد",
                        Lead: null, Support: null, Surface: "screen", Final: true,
                        Actions:
                        [
                            new("اعتُمد", "check", "approved", "primary"),
                            new("اعتُمد بكمية أقل", "alert", "amended", "secondary"),
                            new("رُفض", "close", "rejected", "quiet"),
                        ]),

                    ["approved"] = new(
                        "approved", "الكمية النافذة", "check", "ok",
                        Title: "ارتفعت الكمية النافذة — والورقة انفكّ حظرها",
                        Lead: "من هذه اللحظة يدخل القياس المستخلص القادم كاملاً، ويختفي تعليم التجاوز من البند ومن لوحة المشروع.",
                        Support: "الأصل والتغيير كلاهما مقروء في الأثر: الكمية التعاقدية 60.000 باقية في عمودها، والزيادة في عمود التغيير.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("فتح الورقة", "ruler", "guard", "primary"),
                        ]),

                    ["amended"] = new(
                        "amended", "الكمية النافذة", "alert", "warn",
                        Title: "اعتُمد جزءٌ منه — والباقي ما زال بلا غطاء",
                        Lead: "اعتُمدت 3.000 م³ من أصل 3.564 — الفرق 0.564 م³ يخصّ قاعدة الخزان وتُعالَج بأمر تغيير مستقل بعد تثبيت المنسوب.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("أمر تغيير للباقي", "plus", "prefill", "primary"),
                            new("قبول وعدم المطالبة بالباقي", null, "shelved", "quiet"),
                        ]),

                    ["rejected"] = new(
                        "rejected", "الكمية النافذة", "close", "danger",
                        Title: "رُفض أمر التغيير",
                        Lead: "المخطط ST-14 لم يُعتمد من صاحب العمل بعد. أعِد التقديم بعد اعتماده، أو بمخطط معتمد بديل.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إعادة التقديم بمبرّر آخر", "repeat", "justify", "primary"),
                            new("مراجعة القياس", "ruler", "review", "secondary"),
                            new("قبول الرفض", null, "shelved", "quiet"),
                        ]),
                }),

            ["f4"] = new(
                "f4",
                "دورة المستخلص",
                "مسوّدة ← مقدَّم ← معتمد ← مصدَّق ← مدفوع، والرفض يُسند إلى بنود بعينها.",
                ["مسودة", "قبل التقديم", "مقدَّم", "الرد", "التصديق", "مصدَّق"],
                "draft",
                new Dictionary<string, FlowStep>(StringComparer.Ordinal)
                {
                    ["draft"] = new(
                        "draft", "مسودة", "workbook", "normal",
                        Title: "المستخلص رقم 5 — مسودة",
                        Lead: null, Support: null, Surface: "screen", Final: true,
                        Actions:
                        [
                            new("فحص ما قبل التقديم", "check", "preflight", "primary"),
                        ]),

                    ["preflight"] = new(
                        "preflight", "قبل التقديم", "alert", "warn",
                        Title: "ثلاثة أشياء تُوقف التقديم",
                        Lead: "الفحص قبل الإرسال، لا بعد الرفض. كل بند هنا يعرف طريقه الخاص.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("معالجة الحاجز أولاً", "plus", "draft", "primary"),
                            new("تقديم بالحد النافذ وترحيل الفرق", "share", "submitted", "secondary"),
                        ]),

                    ["submitted"] = new(
                        "submitted", "مقدَّم", "clock", "warn",
                        Title: "قُدّم — بانتظار المقيم",
                        Lead: "قُدّم بالحد النافذ، ورُحّل الفرق إلى المستخلص القادم. الصرف لا يتأخر بسبب ما ليس مستحقاً بعد.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("ورد ردٌّ بالرفض", "alert", "rejected", "secondary"),
                            new("ورد ردٌّ بالتصديق", "check", "certify", "primary"),
                        ]),

                    ["rejected"] = new(
                        "rejected", "الرد", "alert", "danger",
                        Title: "رُدَّ المستخلص — بندان متنازَع عليهما",
                        Lead: null, Support: null, Surface: "screen", Final: true,
                        Actions:
                        [
                            new("تعديل البندين وإعادة التقديم", "repeat", "revise", "primary"),
                            new("الاعتراض على سبب", "share", "rejected", "quiet"),
                        ]),

                    ["revise"] = new(
                        "revise", "الرد", "ruler", "normal",
                        Title: "البندان المتنازَع عليهما فقط قابلان للتعديل",
                        Lead: "البنود الأربعة الأخرى مقفلة عمداً: ما اتُّفق عليه لا يُعاد فتحه في جولة ثانية، وإلا صارت كل جولة مفاوضة جديدة.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إعادة التقديم", "share", "submitted", "primary"),
                            new("حفظ كمسودة", null, "draft", "quiet"),
                        ]),

                    ["certify"] = new(
                        "certify", "التصديق", "signature", "danger",
                        LeadKicker: "اللحظة غير القابلة للتراجع",
                        Title: "بالتصديق يصير هذا كله دائماً",
                        Lead: "اقرأ القائمة قبل الضغط. بعدها لا يُعدَّل سطر، ولا يتغيّر سعر، ولا يُفتح المستند.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تصديق المستخلص رقم 5", "signature", "certified", "danger"),
                            new("لا — أعِده مسودة", null, "draft", "quiet"),
                        ]),

                    ["certified"] = new(
                        "certified", "مصدَّق", "check-double", "ok",
                        Title: "مصدَّق",
                        Lead: null, Support: null, Surface: "screen", Final: true,
                        Actions:
                        [
                            new("محاولة تعديل بند مصدَّق", "ruler", "sealed", "secondary"),
                            new("تصدير المستند", "download", "certified", "quiet"),
                        ]),

                    ["sealed"] = new(
                        "sealed", "مصدَّق", "lock", "warn",
                        LeadKicker: "ضغط المهندس على سطر في مستند مختوم",
                        Title: "هذا البند مصدَّق — وهذه طريقة تصحيحه",
                        Lead: "لا حقل رمادي ولا زرّ معطّل. الشاشة تقول ما الذي حدث للبند، ولماذا لا يُعدَّل، وما البديل — ثم تفتح البديل مُعبّأً.",
                        Support: "الفرق سالب هنا: التسوية تُنقِص كما تزيد، وهو ما يجعلها أداة تصحيح لا أداة مطالبة.",
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("إنشاء مستخلص التسوية", "plus", "draft", "primary"),
                            new("إلغاء — البند يبقى كما صُدّق", null, "certified", "quiet"),
                        ]),
                }),

            ["f5"] = new(
                "f5",
                "التصدير",
                "تكمل عملك، ويصلك الإشعار حين يجهز الملف ولو أغلقت التبويب.",
                ["الطلب", "الطابور", "النتيجة", "السجل"],
                "request",
                new Dictionary<string, FlowStep>(StringComparer.Ordinal)
                {
                    ["request"] = new(
                        "request", "الطلب", "download", "normal",
                        Title: "تصدير المستخلص رقم 5",
                        Lead: "اختر الصيغة والقالب. المستند يُبنى على الخادم، لا في متصفّحك، فحجمه لا يهمّك.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تصدير", "download", "queued", "primary"),
                            new("إلغاء", null, "recent", "quiet"),
                        ]),

                    ["queued"] = new(
                        "queued", "الطابور", "clock", "ok",
                        Title: "في الطابور",
                        Lead: null,
                        Support: "الإشعار مربوط بحسابك لا بالتبويب: يصلك على أي جهاز فتحتَ مِقدار عليه.",
                        Surface: "screen",
                        Final: true,
                        Actions:
                        [
                            new("جاهز", "check", "ready", "primary"),
                            new("فشل التوليد", "alert", "failRender", "secondary"),
                            new("تجاوز المهلة", null, "failTimeout", "quiet"),
                            new("المساحة ممتلئة", null, "failStorage", "quiet"),
                        ]),

                    ["ready"] = new(
                        "ready", "النتيجة", "check", "ok",
                        Title: "المستند جاهز",
                        Lead: "وصل الإشعار بعد دقيقة وثلاث ثوانٍ. الملف محفوظ لثلاثين يوماً، وبعدها يُولَّد من جديد بضغطة.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("فتح المستند", "eye", "recent", "primary"),
                            new("إرسال عبر واتساب", "share", "recent", "secondary"),
                            new("السجل", null, "recent", "quiet"),
                        ]),

                    ["failRender"] = new(
                        "failRender", "النتيجة", "alert", "danger",
                        Title: "تعذّر توليد المستند",
                        Lead: "تعذّر توليد المستند: صورة مرفقة بالقيد اليومي 2026-09-17 تالفة ولا تُقرأ. باقي المستند سليم.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تصدير بدون الصور", "download", "ready", "primary"),
                            new("فتح القيد 2026-09-17", "doc", "failRender", "secondary"),
                            new("إعادة المحاولة", "repeat", "queued", "quiet"),
                        ]),

                    ["failTimeout"] = new(
                        "failTimeout", "النتيجة", "clock", "danger",
                        Title: "تجاوز التوليد المهلة",
                        Lead: "تجاوز التوليد المهلة. المستند كبير — 412 صفحة و 96 صورة — والتوليد توقف عند الصفحة 180.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("تصدير بمدى أضيق", "calendar", "ready", "primary"),
                            new("تصدير بدون الصور", "download", "ready", "secondary"),
                            new("إعادة المحاولة كما هي", "repeat", "queued", "quiet"),
                        ]),

                    ["failStorage"] = new(
                        "failStorage", "النتيجة", "alert", "danger",
                        Title: "تعذّر حفظ الملف",
                        Lead: "تعذّر حفظ الملف: مساحة المرفقات ممتلئة. المستند تولّد كاملاً ولم يجد مكاناً يُحفظ فيه.",
                        Support: null,
                        Surface: "card",
                        Final: true,
                        Actions:
                        [
                            new("فتح إدارة المساحة", "archive", "failStorage", "primary"),
                            new("إعادة المحاولة بعد التفريغ", "repeat", "ready", "secondary"),
                        ]),

                    ["recent"] = new(
                        "recent", "السجل", "history", "normal",
                        Title: "آخر ما صدّرت",
                        Lead: "ثاني ما يفعله أي مستعمل هو إعادة إرسال ملف صنعه أمس. القائمة هنا حتى لا يُعاد التوليد لأجل ذلك.",
                        Support: "الملفات تبقى ثلاثين يوماً ثم تنتهي. المنتهي لا يختفي من القائمة — يُعاد توليده بنفس إعداداته بضغطة واحدة.",
                        Surface: "wide",
                        Final: true,
                        Actions:
                        [
                            new("تصدير جديد", "download", "request", "primary"),
                        ]),
                }),
        };

    /// <summary>
    /// Returns the flow registered under the given id, using the same exact, case-sensitive
    /// matching as All. For example, "f3" returns the flow whose start key is guard, while "F3" or
    /// "f6" fails. Passing null makes the dictionary lookup throw ArgumentNullException before the
    /// custom message below is reached.
    /// </summary>
    public static FlowDef For(string id)
    {
        // TryGetValue is used instead of the indexer so that an unknown id gets a message naming
        // that id. The exception type stays KeyNotFoundException, which is what the indexer would
        // have thrown, so callers catch the same type either way.
        if (!All.TryGetValue(id, out var flow))
        {
            // The message embeds the id as given, inside quotes, so an empty string shows up as
            // two adjacent quotes instead of vanishing from the text.
            throw new KeyNotFoundException(
                $"'{id}' is not one of the five flows (docs/RULINGS.md R10).");
        }
        // The returned object is the shared instance held in All, so every call with the same id
        // yields that same object.
        return flow;
    }
}
