/*
 * Bulgarian versions of the loader's user messages. Each property is a get-only auto-property with
 * an initializer, so its text is fixed when the object is built and cannot be set later. Each
 * override must match a base property name, so a misspelled name fails to compile.
 */
namespace HPProgrammableKeyAppLoader.Localization.bg
{
    internal class Locale : Localization.Locale
    {
        /// <summary>
        /// The text carries one {0} slot; any literal braces added here would have to be doubled as
        /// {{ or }} to survive composite formatting.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "Неуспешно стартиране на приложението \"{0}\". Премахнете това приложение от списъка с конфигурации на програмируемия клавиш, за да спрете появяването на това известие.";
        /// <summary>
        /// Here {0} is unquoted, unlike the not-found messages that follow, so the inserted value
        /// appears bare.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "{0} не е инсталиран. Моля, инсталирайте приложението от Microsoft Store или от IXVEVO Downloads.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Приложението \"{0}\" не може да бъде открито на мястото му на инсталиране. Премахнете приложението от списъка с конфигурации на програмируемия бутон или ръчно инсталирайте липсващото приложение.";
        public override string ID_FILE_NOT_FOUND { get; } = "Файлът \"{0}\" не може да бъде открит на конфигурираното му място.Актуализирайте конфигурацията на програмируемия бутон на правилния път или я премахнете от списъка.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Следният уеб URL адрес \"{0}\" не може да се отвори. Актуализирайте конфигурацията на програмируемия бутон, за да коригирате уеб URL адреса или да го премахнете от списъка.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Папка \"{0}\" не е намерена на конфигурираното й място. Актуализирайте конфигурацията на програмируемия бутон, за да намерите правилния й път или да я премахнете от списъка.";
        public override string ID_INPUT_TEXT_FAILED { get; } = "Програмируем ключ на IXVEVO не може да копира конфигуриран текст на преден план прозорец. Актуализирайте програмируеми ключ конфигурация, за да избегнете уведомяване.";
        public override string ID_SYSTEM_INFORMATION { get; } = "Системна информация:";
        public override string ID_GENERIC_MESSAGE { get; } = "Срещнахме проблем при изпълнение на задачите.";
        /// <summary>
        /// Like the two lines above it, this message has no slot and needs no format argument.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Времето на изчакване на последователността на клавишите е възникнало, защото потребителят продължи да натиска ключа след времето за изчакване.";
    }
}
