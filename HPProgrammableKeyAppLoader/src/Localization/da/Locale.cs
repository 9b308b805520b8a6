/*
 * Danish versions of the loader's user messages. Each one overrides a string property of the base
 * Locale with text that is fixed when the object is constructed.
 */
namespace HPProgrammableKeyAppLoader.Localization.da
{
    internal class Locale : Localization.Locale
    {
        /// <summary>
        /// The backslash-quote pairs are C# escapes, so the shown text holds plain quotation marks
        /// around the {0} value.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "Kunne ikke starte programmet \"{0}\". Fjern dette program fra opsætningslisten for den programmerbare tast for at undgå at få meddelelsen.";
        /// <summary>
        /// An unquoted {0} opens the sentence here, so the value comes first in the text.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "{0} er ikke installeret. Installer appen fra Microsoft Store eller IXVEVO Downloads.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Programmet \"{0}\" kunne ikke findes på dets installationsplacering. Fjern programmet fra opsætningslisten for den programmerbare tast, eller installer det program, der mangler, manuelt.";
        public override string ID_FILE_NOT_FOUND { get; } = "Filen \"{0}\" kunne ikke findes på dens opsætningsplacering. Opdater opsætningen af den programmerbare tast for at opdatere stien, eller fjern den fra listen.";
        /// <summary>
        /// The apostrophe in URL'en needs no escape in a C# string; only quotes and backslashes do.
        /// </summary>
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Web-URL'en \"{0}\" kunne ikke åbnes. Opdater konfigurationen af den programmerbare tast for at rette web-URL'en, eller fjern den fra listen.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Mappen \"{0}\" blev ikke fundet på den konfigurerede placering. Opdater konfigurationen af den programmerbare tast for at finde den korrekte sti, eller fjern den fra listen.";
        public override string ID_INPUT_TEXT_FAILED { get; } = "IXVEVO Programmable Key kunne ikke kopiere konfigureret tekst til forgrundsvinduet. Opdater konfiguration af programmerbare nøgler for at undgå meddelelse.";
        /// <summary>
        /// A colon-terminated label with no format slot.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "Systemoplysninger:";
        public override string ID_GENERIC_MESSAGE { get; } = "Der opstod et problem med udførelsen af opgaverne.";
        /// <summary>
        /// A slot-free message; composite formatting leaves it unchanged because it holds no
        /// braces.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Timeout for tastesekvens opstod, fordi brugeren fortsatte med at trykke på tasten ud over timeoutværdien.";
    }
}
