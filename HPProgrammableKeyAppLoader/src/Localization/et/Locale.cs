/*
 * Estonian versions of the loader's user messages, overriding the base Locale string properties.
 * Like the Spanish class, it has no access modifier and so is internal by default.
 */
namespace HPProgrammableKeyAppLoader.Localization.et
{
    class Locale : Localization.Locale
    {
        /// <summary>
        /// {0} appears in escaped quotes, so the inserted value shows quoted.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "Rakenduse \"{0}\" käivitamine nurjus. Teavituse vältimiseks eemaldage see rakendus programmeeritava klahvi konfiguratsioonist.";
        /// <summary>
        /// The slot opens the sentence unquoted; the ´ mark here is a literal character, not an
        /// escape.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "{0} ei ole installitud. Palun installige mobiilirakendus Microsoft Store´ist või IXVEVO Downloads alt.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Rakendust \"{0}\" ei leitud selle installi asukohast. Eemaldage rakendus programmeeritava klahvi konfiguratsiooni loendist või installige käsitsi puuduv rakendus.";
        public override string ID_FILE_NOT_FOUND { get; } = "Faili \"{0}\" ei leitud selle konfiguratsiooni asukohast. Uuendage programmeeritava võtme konfiguratsioon õigele teele või eemaldage see loendist.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Ei saanud avada veebiaadressi \"{0}\". Uuendage programmeeritava võtme konfiguratsioon õigele veebiaadressile või eemaldage see loendist.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Kausta \"{0}\" ei leita selle konfigureeritud asukohas. Uuendage programmeeritava võtme konfiguratsioon õigele teele või eemaldage see loendist.";
        /// <summary>
        /// No slot; the message names no item.
        /// </summary>
        public override string ID_INPUT_TEXT_FAILED { get; } = "IXVEVO programmeeritav võti ei saanud konfigureeritud teksti esiplaaniaknasse kopeerida. Teavituse vältimiseks värskendage programmeeritava võtme konfiguratsiooni.";
        /// <summary>
        /// A colon-ended label without a slot.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "Süsteemi teave:";
        public override string ID_GENERIC_MESSAGE { get; } = "Meil ilmnes probleem ülesannete täitmisel.";
        /// <summary>
        /// Slot-free text that needs no format argument.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Klahvijärjestuse ajalõpp saabus, kuna kasutaja jätkas klahvi vajutamist üle ajalõpu väärtuse.";
    }
}
