/*
 * Spanish versions of the loader's user messages, overriding the base Locale string properties.
 * The class has no access modifier, which for a top-level class means internal, the same access
 * the other locale classes state outright.
 */
namespace HPProgrammableKeyAppLoader.Localization.es
{
    class Locale : Localization.Locale
    {
        /// <summary>
        /// One {0} slot inside escaped quotes; composite formatting fills it with the first
        /// argument, and any literal braces added would need doubling.
        /// </summary>
        public override string ID_CREATE_PROC_FAIL { get; } = "No se logró abrir la aplicación \"{0}\". Elimine esta aplicación de la lista de configuración de Programmable Key para evitar la notificación.";
        /// <summary>
        /// Here {0} is unquoted and opens the sentence.
        /// </summary>
        public override string ID_HP_PK_NOT_FOUND { get; } = "{0} no está instalado. Instale la aplicación desde Microsoft Store o desde las Descargas de IXVEVO.";
        public override string ID_WIN32_APP_NOT_FOUND { get; } = "No fue posible encontrar la aplicación \"{0}\" en la ubicación desde está instalada. Elimine la aplicación de la lista de configuración de Programmable Key o instale manualmente la aplicación faltante.";
        public override string ID_FILE_NOT_FOUND { get; } = "No fue posible encontrar el archivo \"{0}\" en la ubicación configurada. Actualice la configuración de Programmable Key de acuerdo con la ruta correcta o elimínela de la lista.";
        public override string ID_WEBSITE_NOT_FOUND { get; } = "No fue posible abrir la URL web \"{0}\". Actualice la configuración de Programmable Key para corregir la URL web o elimínela de la lista.";
        public override string ID_FOLDER_NOT_FOUND { get; } = "La carpeta \"{0}\" no se encuentra en su ubicación configurada. Actualice la configuración de Programmable Key para ubicar su ruta correcta o elimínela de la lista.";
        /// <summary>
        /// No slot; the message names no item.
        /// </summary>
        public override string ID_INPUT_TEXT_FAILED { get; } = "IXVEVO Programmable Key no pudo copiar el texto configurado en la ventana en primer plano. Actualice la configuración de clave programable para evitar la notificación.";
        /// <summary>
        /// A colon-ended label with no slot.
        /// </summary>
        public override string ID_SYSTEM_INFORMATION { get; } = "Información del sistema:";
        public override string ID_GENERIC_MESSAGE { get; } = "Nos encontramos con un problema al ejecutar las tareas.";
        /// <summary>
        /// Text without slots, so no argument is needed.
        /// </summary>
        public override string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "Se ha producido un tiempo de espera de secuencia de teclas porque el usuario continuó presionando la tecla más allá del valor de tiempo de espera.";
    }
}
