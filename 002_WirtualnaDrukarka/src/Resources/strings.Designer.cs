namespace WirtualnaDrukarka.Resources {
    /// <summary>
    ///   Klasa wymagająca określonych typów zasobów itp.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        /// <summary>
        ///   Zwraca buforowaną wystąpienie ResourceManager używane w tej klasie.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WirtualnaDrukarka.Resources.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Nadpisuje bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobów fortemnie typowanych.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się otworzyć dokumentu z podglądem dokumentu.
        ///Proszę sprawdzić, czy drukarka została poprawnie zainstalowana..
        /// </summary>
        internal static string AcrobatReaderNotInstalled {
            get {
                return ResourceManager.GetString("AcrobatReaderNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacji (obsługa załączników).
        /// </summary>
        internal static string AddAttachmentFile {
            get {
                return ResourceManager.GetString("AddAttachmentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podczas uruchamiania aplikacji wystąpił następujący problem:
        ///.
        /// </summary>
        internal static string ApplicationStartError {
            get {
                return ResourceManager.GetString("ApplicationStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd konwersji załączników do PDFa: .
        /// </summary>
        internal static string AttachmentConversion {
            get {
                return ResourceManager.GetString("AttachmentConversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do {0}
        ///Certyfikat nie jest zaufany. Czy chcesz aby zainstalować go w systemie? Zalecana metoda to zainstalowanie certyfikatu jako zaufany wydawca.
        /// </summary>
        internal static string CertificateNotTrusted {
            get {
                return ResourceManager.GetString("CertificateNotTrusted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;html&gt;
        ///	&lt;head&gt;
        ///		&lt;title&gt;Strona sprawdzająca plugin adobe PDF Viewer&lt;/title&gt;
        ///	&lt;/head&gt;
        ///	&lt;body&gt;
        ///		&lt;object id=&apos;pdfObject&apos; 
        ///			height='100%' width='100%' data='FILE' type='application/pdf'&gt;
        ///			&lt;embed type=&apos;application/pdf&apos; src='FILE' width='100%' height='100%' /&gt;
        ///		&lt;/object&gt;
        ///	&lt;/body&gt;
        ///&lt;/html&gt;.
        /// </summary>
        internal static string CheckForPdfPluginPageHtmlContent {
            get {
                return ResourceManager.GetString("CheckForPdfPluginPageHtmlContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zakończono wydruk: Plik {0}, strona {1} do {2}.
        /// </summary>
        internal static string FinishedPrinting {
            get {
                return ResourceManager.GetString("FinishedPrinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Globalny.
        /// </summary>
        internal static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Proszę skontaktować się z administratorem systemu. Szczegóły w pliku loga programu i/lub na konsoli JavaScript. Niektóre funkcjonalności programu mogą nie być dostępne..
        /// </summary>
        internal static string GlobalExceptionErrorDescription {
            get {
                return ResourceManager.GetString("GlobalExceptionErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Niespodziewany błąd programu.
        /// </summary>
        internal static string GlobalExceptionErrorTitle {
            get {
                return ResourceManager.GetString("GlobalExceptionErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak połączenia z Internetem. Podgląd dokumentów oraz wysyłanie zestawień będzie niedostępne..
        /// </summary>
        internal static string InternetConnectionLost {
            get {
                return ResourceManager.GetString("InternetConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacji (wczytywanie pliku).
        /// </summary>
        internal static string LoadFile {
            get {
                return ResourceManager.GetString("LoadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;html&gt;
        ///	&lt;head&gt;
        ///		&lt;title&gt;Page with Adobe PDF Viewer&lt;/title&gt;
        ///	&lt;/head&gt;
        ///	&lt;body&gt;
        ///		&lt;p&gt;Proszę czekać. Trwa wczytywanie podglądu dokumentu.&lt;/p&gt;
        ///	&lt;/body&gt;
        ///&lt;/html&gt;.
        /// </summary>
        internal static string LoadingPageHtmlContent {
            get {
                return ResourceManager.GetString("LoadingPageHtmlContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak wsparcia dla wyświetlania plików PDF. Profesjonalna wirtualna drukarka wymaga jednej z poniższych funkcjonalności:
        ///- plugin do przeglądarki plików PDF firmy Adobe.
        ///- zainstalowanego oprogramowania Adobe Reader
        ///- zainstalowanego oprogramowania FoxIT
        ///
        ///Firma Adobe każdorazowo sprawdza zainstalowane pluginy w przeglądarce i sugeruje plugin, który można dodać. Szczegółowe informacje
        ///dotyczące instalacji pluginu można uzyskać na stronie firmy Adobe [http://get.adobe.co [wiadomość obcięta].
        /// </summary>
        internal static string PdfPluginNotFoundMessage {
            get {
                return ResourceManager.GetString("PdfPluginNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacj (podgląd dokumentu).
        /// </summary>
        internal static string PDFPreviewError {
            get {
                return ResourceManager.GetString("PDFPreviewError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił nieznany błąd podczas procesu drukowania dokumentu.
        /// </summary>
        internal static string PrintingError {
            get {
                return ResourceManager.GetString("PrintingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacji (obsługa załączników).
        /// </summary>
        internal static string RemoveAttachmentFile {
            get {
                return ResourceManager.GetString("RemoveAttachmentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacji (obsługa załączników).
        /// </summary>
        internal static string SetAttachmentsList {
            get {
                return ResourceManager.GetString("SetAttachmentsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd walidacji.
        /// </summary>
        internal static string Validation {
            get {
                return ResourceManager.GetString("Validation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik nie istnieje: {0}.
        /// </summary>
        internal static string ValidationFileNotFound {
            get {
                return ResourceManager.GetString("ValidationFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik {0}, {1} o wielkości za dużej: {2} = {3}, maksymalna wielkość: {4}.
        /// </summary>
        internal static string ValidationFileSize {
            get {
                return ResourceManager.GetString("ValidationFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Plik {0}, {1} o wielkości zero.
        /// </summary>
        internal static string ValidationFileSizeZero {
            get {
                return ResourceManager.GetString("ValidationFileSizeZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Format pliku {0}, {1} o wysokości za dużej: {2} = {3}, maksymalna wielkość: {4}.
        /// </summary>
        internal static string ValidationFormatHeight {
            get {
                return ResourceManager.GetString("ValidationFormatHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Format pliku {0}, {1} o szerokości za dużej: {2} = {3}, maksymalna wielkość: {4}.
        /// </summary>
        internal static string ValidationFormatWidth {
            get {
                return ResourceManager.GetString("ValidationFormatWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Marginesy dla pliku {0}, {1} przekraczają wyznaczoną wysokość strony: {2} + {3} &gt; {4}.
        /// </summary>
        internal static string ValidationMarginBottom {
            get {
                return ResourceManager.GetString("ValidationMarginBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Marginesy dla pliku {0}, {1} przekraczają wyznaczoną szerokość strony lub brakuje wypełnienia tekstem: {2} + {3} &gt; {4}.
        /// </summary>
        internal static string ValidationMarginLeft {
            get {
                return ResourceManager.GetString("ValidationMarginLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Marginesy dla pliku {0}, {1} przekraczają wyznaczoną szerokość strony: {2} + {3} &gt; {4}.
        /// </summary>
        internal static string ValidationMarginRight {
            get {
                return ResourceManager.GetString("ValidationMarginRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Marginesy dla pliku {0}, {1} przekraczają wyznaczona wysokość strony lub brakuje wypełnienia tekstem: {2} + {3} &gt; {4}.
        /// </summary>
        internal static string ValidationMarginTop {
            get {
                return ResourceManager.GetString("ValidationMarginTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Format pliku {0}, {1} przekracza maksymalne rozciągnięcie dla orientacji: {2} * {3} &gt; {4}, maksymalne rozciągnięcie: {5} = {4} * {3}.
        /// </summary>
        internal static string ValidationOrientation {
            get {
                return ResourceManager.GetString("ValidationOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Ilość drukowanych stron dla pliku {0}, {1} przekraczają ilość stron w dokumencie: {2} &gt; {3}.
        /// </summary>
        internal static string ValidationPageCount {
            get {
                return ResourceManager.GetString("ValidationPageCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Ilość drukowanych stron dla pliku {0}, {1} wynosi zero..
        /// </summary>
        internal static string ValidationPageCountZero {
            get {
                return ResourceManager.GetString("ValidationPageCountZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Maksymalna rozdzielczość drukowania została przekroczona. Plik: {0}, {1}: {2} &gt; {3}, dozwolona wielkość: {4}.
        /// </summary>
        internal static string ValidationPrintResolution {
            get {
                return ResourceManager.GetString("ValidationPrintResolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie udało się wczytać strony. Prosimy sprawdzić, czy połączenie z Internetem działa prawidłowo i odświeżyć przeglądarkę. Jeżeli problem wciąż będzie widoczny prosimy skontaktować się z Administratorem..
        /// </summary>
        internal static string WebInterfaceError {
            get {
                return ResourceManager.GetString("WebInterfaceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd operacji (komunikacja z usługą sieciową).
        /// </summary>
        internal static string WebServiceCommunication {
            get {
                return ResourceManager.GetString("WebServiceCommunication", resourceCulture);
            }
        }
    }
}
