namespace Yanma.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを備えた、
    ///   リソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して、自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、ResGen を実行し直すか、
    // または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Yanma.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIALOG_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIALOG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通知 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIALOG_SEARCH_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_SEARCH_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIALOG_WARNING_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_WARNING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [編集] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EDIT_STATUS_EDIT {
            get {
                return ResourceManager.GetString("EDIT_STATUS_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [新規作成] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EDIT_STATUS_NEW {
            get {
                return ResourceManager.GetString("EDIT_STATUS_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [管理中] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EDIT_STATUS_NONE {
            get {
                return ResourceManager.GetString("EDIT_STATUS_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規フォルダ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INPUT_FOLDERNAME_DIALOG_DEFAULT_FOLDER_NAME {
            get {
                return ResourceManager.GetString("INPUT_FOLDERNAME_DIALOG_DEFAULT_FOLDER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するフォルダの名前を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INPUT_FOLDERNAME_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("INPUT_FOLDERNAME_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダ作成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INPUT_FOLDERNAME_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("INPUT_FOLDERNAME_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが開けませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIL_ERROR_MESSAGE_FILEOPNE_FAILED {
            get {
                return ResourceManager.GetString("MAIL_ERROR_MESSAGE_FILEOPNE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在表示中のファイルを削除しますか？
        ///
        ///・ファイル名：{0}
        ///
        ///この操作は取り消せません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_CONFIRM_MESSAGE_DELETE_FILE {
            get {
                return ResourceManager.GetString("MAIN_CONFIRM_MESSAGE_DELETE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在表示中のフォルダを削除しますか？
        ///
        ///・フォルダ名：{0}
        ///
        ///この操作は取り消せません。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_CONFIRM_MESSAGE_DELETE_FOLDER {
            get {
                return ResourceManager.GetString("MAIN_CONFIRM_MESSAGE_DELETE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内容が変更されています。変更内容を暗号化して保存しないまま、終了しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_CONFIRM_MESSAGE_IS_MODIFIED {
            get {
                return ResourceManager.GetString("MAIN_CONFIRM_MESSAGE_IS_MODIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダが作成できませんでした。暗号化したファイルを保護しているフォルダがあるか、または管理者特権で Yanma を起動しているか、ご確認ください。
        ///エラー：{0}
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_CREATE_FOLDER {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_CREATE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に同じ名前のフォルダがあります。別の名前を指定してください。
        ///フォルダ名：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_CREATE_SAME_FOLDER {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_CREATE_SAME_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   暗号化されていない可能性がある又は秘密鍵が異なるため、暗号を解除できませんでした。
        ///エラー：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_DECRYPT_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_DECRYPT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル又はフォルダが削除できませんでした。暗号化したファイルを保護しているフォルダ、または既に存在しないパスを指定していないか、ご確認ください。
        ///エラー：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_DELETE_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_DELETE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが暗号化できませんでした。ファイルに必要な権限が設定されていない可能性があります。暗号化したファイルを保護しているフォルダがあるか、ご確認ください。
        ///エラー：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_ENCRYPT_FILE_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_ENCRYPT_FILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードを暗号化できませんでした。それに伴い、ファイルの暗号化にも失敗しました。現在は新規にファイルを作成する操作へ変更しています。万一、このメッセージが複数回に渡って表示されていた場合、開発者へご連絡ください。
        ///エラー：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_ENCRYPT_PASSWORD_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [新規作成] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_OPERATE_CREATE_FILE {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_OPERATE_CREATE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの名前変更に失敗しました。原因は主に次の通りです。
        ///・対象ファイルの編集権限がない
        ///・新しいファイル名にパスの区切り記号またはファイル名に使用できない特殊文字が含まれている
        ///ご確認のうえ、もう一度実行してください。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_RENAME_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_RENAME_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名の変更に失敗しました。
        ///既に同じ名前のファイルが存在しています。
        ///別のファイル名を指定してください。
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_RENAME_SAMENAME {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_RENAME_SAMENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルを保存を行いましたが、編集した内容が復号化できませんでした。保存されていない可能性があります。別名で保存してご確認ください。
        ///エラー：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_ERROR_MESSAGE_SAVE_FAILED {
            get {
                return ResourceManager.GetString("MAIN_ERROR_MESSAGE_SAVE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を含む検索結果 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_FOLDER_NAME_SEARCH_RESULT {
            get {
                return ResourceManager.GetString("MAIN_FOLDER_NAME_SEARCH_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yanmaファイル (*.yaf)|*.yaf に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_NEWFILE_SAVE_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("MAIN_NEWFILE_SAVE_DIALOG_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規に作成するファイルの保存先を指定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_NEWFILE_SAVE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("MAIN_NEWFILE_SAVE_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規ファイル.yaf に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_SAVE_FILENAME_DEFAULT {
            get {
                return ResourceManager.GetString("MAIN_SAVE_FILENAME_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存が完了しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_SUCCESS_MESSAGE_SAVE {
            get {
                return ResourceManager.GetString("MAIN_SUCCESS_MESSAGE_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルートフォルダの編集と削除はできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAIN_WARNING_MESSAGE_ROOTFOLDER {
            get {
                return ResourceManager.GetString("MAIN_WARNING_MESSAGE_ROOTFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を含む検索結果 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NODE_NAME_SEARCH_RESULT {
            get {
                return ResourceManager.GetString("NODE_NAME_SEARCH_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ●ファイル名「{0}」を含む検索結果　{1}件 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NODE_TEXT_SEARCH_RESULT_ROOT {
            get {
                return ResourceManager.GetString("NODE_TEXT_SEARCH_RESULT_ROOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///  (見つかりません) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SEARCH_TEXT_NOT_FOUND {
            get {
                return ResourceManager.GetString("SEARCH_TEXT_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された2つのパスワードが一致しません。再度入力してください。
        /// </summary>
        internal static string SETPASSWORD_ERROR_MESSAGE_COMPARE_FAILED {
            get {
                return ResourceManager.GetString("SETPASSWORD_ERROR_MESSAGE_COMPARE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更された内容が保存されていません。このまま終了してよいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SETUP_CONFIRM_MESSAGE_IS_MODIFIED {
            get {
                return ResourceManager.GetString("SETUP_CONFIRM_MESSAGE_IS_MODIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   utf-8 nobom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SETUP_DEFAULT_ENCODING_NAME {
            get {
                return ResourceManager.GetString("SETUP_DEFAULT_ENCODING_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールメッセージファイルを選択してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SETUP_MESSAGE_FILE_SELECT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("SETUP_MESSAGE_FILE_SELECT_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールメッセージが保存されたフォルダを選択してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SETUP_MESSAGE_FOLDER_SELECT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("SETUP_MESSAGE_FOLDER_SELECT_DIALOG_TITLE", resourceCulture);
            }
        }
    }
}
