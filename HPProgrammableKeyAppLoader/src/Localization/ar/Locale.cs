/*
 * Arabic text for the loader's error and notice messages. This subclass overrides string
 * properties of the shared Locale base, so code that reads them through a base reference gets
 * these values when this class is the instance in use.
 */
namespace HPProgrammableKeyAppLoader.Localization.ar
{
    internal class Locale : Localization.Locale
    {
        /// <summary>
        /// The {0} slot is composite-format syntax and sits inside escaped quotes, so the inserted
        /// value shows in quotation marks within the right-to-left text.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "فشل تشغيل تطبيق \"{0}\" قم بإزالة هذا التطبيق من قائمة تكوينالمفتاح القابل للبرمجة لتجنب ظهور إعلام.";
        public override string ID_HP_PK_NOT_FOUND { get; } = "لم يتم تثبيت {0}. يُرجى تثبيت التطبيق من \"متجر Microsoft\" أو من \"تنزيلات IXVEVO\".";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "تعذر العثور على تطبيق \"{0}\" في موقع تثبيته. يُرجى إزالة التطبيق من قائمة تكوين المفتاح القابل للبرمجة أو تثبيت التطبيق المفقود يدويًا.";
        public override string ID_FILE_NOT_FOUND { get; } = "تعذر العثور على ملف \"{0}\" في موقع تكوينه. يُرجى تحديث تكوين \"المفتاح القابل للبرمجة\" إلى المسار الصحيح أو إزالته من القائمة.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "تعذر فتح عنوا URL للويب \"{0}\". يُرجى تحديث تكوين المفتاح القابل للبرمجة لتصحيح عنوان URL للويب أو إزالته من القائمة.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "لم يتم العثور على المجلد \"{0}\" في موقعه الذي تم تكوينه. يُرجى تحديث تكوين المفتاح القابل للبرمجة لتحديد مساره الصحيح أو إزالته من القائمة.";
        public override string ID_INPUT_TEXT_FAILED { get; } = "تعذر على المفتاح القابل للبرمجة من IXVEVO نسخ النص المكوّن إلى الإطار الأمامي. تحديث تكوي المفتاح القابل للبرمجة لتجنب الإعلام.";
        /// <summary>
        /// Ends in a colon and has no {0} slot, so it needs no format argument.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "نظام المعلومات:";
        public override string ID_GENERIC_MESSAGE { get; } = "واجهنا مشكلة في تنفيذ المهام.";
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "حدث انتهاء مهلة تسلسل المفتاح بسبب استمرار المستخدم في الضغط على المفتاح بعد قيمة المهلة.";
    }
}
