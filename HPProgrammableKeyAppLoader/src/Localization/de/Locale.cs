/*
 * German versions of the loader's user messages. Each one is a get-only override of a base Locale
 * string property, and its initializer runs once per instance.
 */
namespace HPProgrammableKeyAppLoader.Localization.de
{
    internal class Locale : Localization.Locale
    {
        /// <summary>
        /// {0} sits in escaped quotes. As composite-format syntax it takes the first argument, and
        /// any literal brace added here would need doubling.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "Die Anwendung \"{0}\" konnte nicht gestartet werden. Entfernen Sie diese Anwendung von der Programmable Key Konfigurationsliste, um die Benachrichtigung zu vermeiden.";
        /// <summary>
        /// The slot begins the sentence unquoted, so the inserted value leads the message.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "{0} ist nicht installiert. Installieren Sie die App über den Microsoft Store oder IXVEVO Downloads.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Die Anwendung \"{0}\" wurde am Installationsort nicht gefunden. Entfernen Sie die Anwendung aus der Programmable Key Konfigurationsliste oder installieren Sie die fehlende Anwendung manuell.";
        public override string ID_FILE_NOT_FOUND { get; } = "Die Datei \"{0}\" wurde am festgelegten Speicherort nicht gefunden. Aktualisieren Sie den Pfad in der Programmable Key Konfiguration oder entfernen Sie sie von der Liste.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Die Web-URL \"{0}\" konnte nicht geöffnet werden. Aktualisieren Sie die Programmable Key Konfiguration, um die Web-URL zu korrigieren, oder entfernen Sie sie aus der Liste.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Der Ordner \"{0}\" wurde am konfigurierten Speicherort nicht gefunden. Aktualisieren Sie die Programmable Key Konfiguration, um den richtigen Pfad zu finden, oder entfernen Sie ihn aus der Liste.";
        /// <summary>
        /// Has no {0}, so unlike the not-found messages above it, it names no item.
        /// </summary>
        public override string ID_INPUT_TEXT_FAILED { get; } = "IXVEVO Programmierbarer Schlüssel konnte konfigurierten Text nicht in das Vordergrundfenster kopieren. Aktualisieren Sie die programmierbare Schlüsselkonfiguration, um Benachrichtigungen zu vermeiden.";
        /// <summary>
        /// Ends with a colon and holds no slot.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "Systeminformationen:";
        public override string ID_GENERIC_MESSAGE { get; } = "Beim Ausführen der Aufgaben ist ein Problem aufgetreten.";
        /// <summary>
        /// No slot; the text is complete as written, with no value to insert.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Das Zeitout für die Schlüsselsequenz ist aufgetreten, weil der Benutzer die Taste weiterhin über den Timeoutwert hinaus gedrückt hat.";
    }
}
