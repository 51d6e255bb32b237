namespace ISZL.Client.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически с помощью StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ISZL.Client.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap about {
            get {
                object obj = ResourceManager.GetObject("about", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon access {
            get {
                object obj = ResourceManager.GetObject("access", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon ActualSizeHS {
            get {
                object obj = ResourceManager.GetObject("ActualSizeHS", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap add1 {
            get {
                object obj = ResourceManager.GetObject("add1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap arrow_r {
            get {
                object obj = ResourceManager.GetObject("arrow_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap arrows_left_right {
            get {
                object obj = ResourceManager.GetObject("arrows_left_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap arrows3 {
            get {
                object obj = ResourceManager.GetObject("arrows3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap BackGraundImage {
            get {
                object obj = ResourceManager.GetObject("BackGraundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon book_close {
            get {
                object obj = ResourceManager.GetObject("book_close", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon book_open {
            get {
                object obj = ResourceManager.GetObject("book_open", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon bookBig {
            get {
                object obj = ResourceManager.GetObject("bookBig", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon booksmall {
            get {
                object obj = ResourceManager.GetObject("booksmall", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon bt_play {
            get {
                object obj = ResourceManager.GetObject("bt_play", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap calculator_blue {
            get {
                object obj = ResourceManager.GetObject("calculator_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Calendar {
            get {
                object obj = ResourceManager.GetObject("Calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap calendar_alt {
            get {
                object obj = ResourceManager.GetObject("calendar_alt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap cam {
            get {
                object obj = ResourceManager.GetObject("cam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap category_add {
            get {
                object obj = ResourceManager.GetObject("category_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap chat {
            get {
                object obj = ResourceManager.GetObject("chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap circle_blue {
            get {
                object obj = ResourceManager.GetObject("circle_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap circle_green {
            get {
                object obj = ResourceManager.GetObject("circle_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap circle_orange {
            get {
                object obj = ResourceManager.GetObject("circle_orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap circle_red {
            get {
                object obj = ResourceManager.GetObject("circle_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Clock4 {
            get {
                object obj = ResourceManager.GetObject("Clock4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap collapsed {
            get {
                object obj = ResourceManager.GetObject("collapsed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap comment {
            get {
                object obj = ResourceManager.GetObject("comment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap comment_reply {
            get {
                object obj = ResourceManager.GetObject("comment_reply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap delete1 {
            get {
                object obj = ResourceManager.GetObject("delete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap DeleteRed {
            get {
                object obj = ResourceManager.GetObject("DeleteRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon document_revert {
            get {
                object obj = ResourceManager.GetObject("document_revert", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap DocumentPrintPreview {
            get {
                object obj = ResourceManager.GetObject("DocumentPrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap draw {
            get {
                object obj = ResourceManager.GetObject("draw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap empty {
            get {
                object obj = ResourceManager.GetObject("empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon Enter {
            get {
                object obj = ResourceManager.GetObject("Enter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap expanded {
            get {
                object obj = ResourceManager.GetObject("expanded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon file_find {
            get {
                object obj = ResourceManager.GetObject("file_find", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap files_image {
            get {
                object obj = ResourceManager.GetObject("files_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon find_insured {
            get {
                object obj = ResourceManager.GetObject("find_insured", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Floppy_64 {
            get {
                object obj = ResourceManager.GetObject("Floppy_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon heart {
            get {
                object obj = ResourceManager.GetObject("heart", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap help_empty {
            get {
                object obj = ResourceManager.GetObject("help_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap infoAdd {
            get {
                object obj = ResourceManager.GetObject("infoAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon IsInMkbNamedRange {
            get {
                object obj = ResourceManager.GetObject("IsInMkbNamedRange", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap lamp {
            get {
                object obj = ResourceManager.GetObject("lamp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap lock_green {
            get {
                object obj = ResourceManager.GetObject("lock_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Magnifier2 {
            get {
                object obj = ResourceManager.GetObject("Magnifier2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon minus_i {
            get {
                object obj = ResourceManager.GetObject("minus_i", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon NegativeAckMessage {
            get {
                object obj = ResourceManager.GetObject("NegativeAckMessage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon objects {
            get {
                object obj = ResourceManager.GetObject("objects", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap ok {
            get {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon ok_i {
            get {
                object obj = ResourceManager.GetObject("ok_i", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap ok1 {
            get {
                object obj = ResourceManager.GetObject("ok1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap playlist_add {
            get {
                object obj = ResourceManager.GetObject("playlist_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Plus__Orange {
            get {
                object obj = ResourceManager.GetObject("Plus__Orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon PositiveAckMessage {
            get {
                object obj = ResourceManager.GetObject("PositiveAckMessage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon Private {
            get {
                object obj = ResourceManager.GetObject("Private", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon PublicQueue {
            get {
                object obj = ResourceManager.GetObject("PublicQueue", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap remove {
            get {
                object obj = ResourceManager.GetObject("remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap remove2 {
            get {
                object obj = ResourceManager.GetObject("remove2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Save1 {
            get {
                object obj = ResourceManager.GetObject("Save1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon Save2 {
            get {
                object obj = ResourceManager.GetObject("Save2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap schedule {
            get {
                object obj = ResourceManager.GetObject("schedule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap Share {
            get {
                object obj = ResourceManager.GetObject("Share", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap show_items_with_errors {
            get {
                object obj = ResourceManager.GetObject("show_items_with_errors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap show_months_errors {
            get {
                object obj = ResourceManager.GetObject("show_months_errors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap show_warnings {
            get {
                object obj = ResourceManager.GetObject("show_warnings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon Smiely {
            get {
                object obj = ResourceManager.GetObject("Smiely", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap SplashScreen {
            get {
                object obj = ResourceManager.GetObject("SplashScreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap symbol_multiplication {
            get {
                object obj = ResourceManager.GetObject("symbol_multiplication", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap talk {
            get {
                object obj = ResourceManager.GetObject("talk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap undo_green {
            get {
                object obj = ResourceManager.GetObject("undo_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap unlock_green {
            get {
                object obj = ResourceManager.GetObject("unlock_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Bitmap view_process_all_tree {
            get {
                object obj = ResourceManager.GetObject("view_process_all_tree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Создает поток из кэша ресурса.
        /// </summary>
        public static System.Drawing.Icon view_process_all_tree1 {
            get {
                object obj = ResourceManager.GetObject("view_process_all_tree1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
