/*
 * Greek versions of the loader's user messages. The class overrides string properties of the
 * shared Locale base. Overrides must match an existing virtual or abstract member, so renaming a
 * property here without renaming it in the base would fail to build.
 */
namespace HPProgrammableKeyAppLoader.Localization.el
{
    internal class Locale : Localization.Locale
    {
        /// <summary>
        /// Escaped quotes surround {0}, so the inserted value appears quoted within the Greek text.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "Απέτυχε η εκκίνηση της εφαρμογής \"{0}\". Καταργήστε αυτήν την εφαρμογή από τη λίστα διαμορφώσεων προγραμματιζόμενων πλήκτρων, για να μην εμφανιστεί ξανά η ειδοποίηση.";
        /// <summary>
        /// The slot follows the Greek article and is unquoted, as in this message in the other
        /// locale classes here.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "Το {0} δεν είναι εγκατεστημένο. Εγκαταστήστε την εφαρμογή από το Microsoft Store ή από τα στοιχεία λήψης της IXVEVO.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "Η εφαρμογή \"{0}\" δεν βρέθηκε στη θέση εγκατάστασης. Καταργήστε την εφαρμογή από τη λίστα διαμορφώσεων προγραμματιζόμενων πλήκτρων ή εγκαταστήστε την ξανά.";
        public override string ID_FILE_NOT_FOUND { get; } = "Το αρχείο \"{0}\" δεν βρέθηκε στη θέση διαμόρφωσης. Ενημερώστε τη διαμόρφωση των προγραμματιζόμενων πλήκτρων με τη σωστή διαδρομή ή καταργήστε το από τη λίστα.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "Δεν ήταν δυνατό το άνοιγμα της διεύθυνσης URL \"{0}\". Ενημερώστε τη διαμόρφωση των προγραμματιζόμενων πλήκτρων με τη σωστή διεύθυνση URL ή καταργήστε την από τη λίστα.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "Ο φάκελος \"{0}\" δεν βρίσκεται στην καθορισμένη θέση του. Ενημερώστε τη διαμόρφωση των προγραμματιζόμενων πλήκτρων για τον εντοπισμό της σωστής διαδρομής του ή καταργήστε τον από τη λίστα.";
        /// <summary>
        /// No slot; this message carries no item name.
        /// </summary>
        public override string ID_INPUT_TEXT_FAILED { get; } = "Το προγραμματιζόμενο κλειδί IXVEVO δεν ήταν δυνατό να αντιγράψει ρυθμισμένο κείμενο στο παράθυρο προσκηνίου. Ενημερώστε τη ρύθμιση παραμέτρων προγραμματιζόμενου κλειδιού για να αποφύγετε την ειδοποίηση.";
        /// <summary>
        /// Label text ending in a colon, with no slot.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "Πληροφορίες συστήματος:";
        public override string ID_GENERIC_MESSAGE { get; } = "Αντιμετωπίσαμε πρόβλημα κατά την εκτέλεση των εργασιών.";
        /// <summary>
        /// No format slot, so the text needs no argument.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Το χρονικό όριο ακολουθίας πλήκτρων προέκυψε επειδή ο χρήστης συνέχισε να πατά το πλήκτρο πέρα από την τιμή χρονικού ορίου.";
    }
}
