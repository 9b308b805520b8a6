/*
 * Czech versions of the loader's user messages, with one override per string property of the base
 * Locale. The property names are shared by every locale class here, so the same property read
 * returns the text in whichever language's instance is held.
 */
namespace HPProgrammableKeyAppLoader.Localization.cs
{
    internal class Locale : Localization.Locale
    {
        public override string ID_CREATE_PROC_FAIL { get; } = "Nepodařilo se spustit aplikaci \"{0}\". Odeberte tuto aplikaci ze seznamu konfigurace programovatelné klávesy, aby se nezobrazovalo oznámení.";
        /// <summary>
        /// Places {0} mid-sentence and without quotes, as the Czech word order needs. Translators
        /// may move the slot, but a {1} added here would fail formatting that supplies only one
        /// argument.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "Aplikace {0} není nainstalována. Nainstalujte aplikaci z Microsoft Store nebo z IXVEVO Downloads.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Aplikace \"{0}\" nebyla nalezena v místě její instalace. Odeberte aplikaci ze seznamu konfigurace programovatelné klávesy nebo ručně nainstalujte chybějící aplikaci.";
        public override string ID_FILE_NOT_FOUND { get; } = "Soubor \"{0}\" nebyl nalezen v místě jeho konfigurace. Aktualizujte konfiguraci programovatelné klávesy na správnou cestu nebo ji odeberte ze seznamu.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Webovou adresu URL \"{0}\" nelze otevřít. Aktualizujte konfiguraci programovatelné klávesy na správnou webovou adresu URL nebo ji odeberte ze seznamu.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Složka \"{0}\" nebyla nalezena v místě její konfigurace. Aktualizujte konfiguraci programovatelné klávesy na správnou cestu nebo ji odeberte ze seznamu.";
        /// <summary>
        /// No slot here either; the message names no specific item.
        /// </summary>
        public override string ID_INPUT_TEXT_FAILED { get; } = "Programovatelný klíč IXVEVO nemohl zkopírovat nakonfigurovaný text do okna popředí. Aktualizujte konfiguraci programovatelného klíče, abyste se vyhnuli oznámení.";
        public override string ID_SYSTEM_INFORMATION { get; } = "Systémové informace:";
        public override string ID_GENERIC_MESSAGE { get; } = "Došlo k potížím při provádění úloh.";
        /// <summary>
        /// Contains no format slot, so it takes no argument.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Časový interval sekvence klíčů došlo, protože uživatel pokračoval stisknutím klávesy za hodnotu časového proutku.";
    }
}
