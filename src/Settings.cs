/*
 * Holds the editor's user settings in one shared object reached through Instance, and stores it as
 * a UTF-8 XML file in the per-user application data folder, under a subfolder built from the
 * application's company and product names. LoadFromXmlFile first writes a file from the current
 * Instance if none exists, then deserializes the file and replaces Instance with the result.
 * SaveToXmlFile serializes whatever Instance holds at that moment. Exceptions raised while
 * creating the folder, reading or writing are caught and shown in a message box instead of being
 * passed to the caller. Fonts are kept as strings, so callers convert them with
 * ConvertFontToString and ConvertStringToFont.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Yanma
{
	/// <summary>
	/// 設定情報を保持するクラス
	/// </summary>
	[Serializable]
	public class Settings
	{
		// 最近開いたファイルの履歴を記憶しておく最大要素数
		private const int MAX_FILE_HISTORY = 10;

		// environment変数
		private int _codePage = 0;
		private string _returnCode = "CR+LF";
		private string _basePath = "";
		private string _editorFont = "";
		/// <summary>
		/// _treeFont, _app1 and _app2 have no initializer and the constructor does not set them, so
		/// they stay null until assigned or loaded from the file.
		/// </summary>
		private string _treeFont;
		private decimal _passwordKeepingTime = new decimal(180);
		private bool _runAssociation = false;
		private string _app1;
		private string _app2;
		private bool _viewEnterMark = false;
		private bool _viewTabMark = false;
		private bool _viewEoFMark = false;
		private bool _fastBoot = false;
		private bool _saveLastFile = false;
		private string _lastFilePath = string.Empty;
		/// <summary>
		/// History order is oldest at index 0 and newest at the end; AddSaveFile keeps at most
		/// MAX_FILE_HISTORY entries here.
		/// </summary>
		private List<string> _saveFiles = new List<string>();
		private int _x = 0;
		private int _y = 0;
		private int _width = 0;
		private int _height = 0;
		private int _tvwidth = 0;
		private bool _filesearch_sensitive = false;
		private bool _filesearch_ignoneNonSpace = false;
		private bool _filesearch_ignoneSymbols = false;
		private bool _filesearch_kana = false;
		private bool _filesearch_ignoreWidth = false;
		private bool _filesearch_cryptfile = false;
		private bool _filesearch_filename = false;
		private int  _filesearch_direction = 0;
		private bool _textsearch_sensitive = false;
		private bool _textsearch_ignoneNonSpace = false;
		private bool _textsearch_ignoneSymbols = false;
		private bool _textsearch_kana = false;
		private bool _textsearch_ignoreWidth = false;
		private int  _textsearch_direction = 0;

		/// <summary>コードページ</summary>
		public int CodePage
		{
			get { return this._codePage; }
			set { this._codePage = value; }
		}
		/// <summary>改行ｺｰﾄﾞ</summary>
		public string ReturnCode
		{
			get { return this._returnCode; }
			set { this._returnCode = value; }
		}
		/// <summary>編集ﾌｫﾙﾀﾞ</summary>
		public string BasePath
		{
			get { return this._basePath; }
			set { this._basePath = value; }
		}
		/// <summary>ｴﾃﾞｨﾀのﾌｫﾝﾄ</summary>
		public string EditorFont
		{
			get { return this._editorFont; }
			set { this._editorFont = value; }
		}
		/// <summary>ﾂﾘｰﾋﾞｭのﾌｫﾝﾄ</summary>
		public string TreeFont
		{
			get { return this._treeFont; }
			set { this._treeFont = value; }
		}
		/// <summary>ﾊﾟｽﾜｰﾄﾞ保持時間</summary>
		public decimal PasswordKeepingTime
		{
			get { return this._passwordKeepingTime; }
			set { this._passwordKeepingTime = value; }
		}
		
		/// <summary>拡張子の関連付けを実行する</summary>
		public bool RunAssociation
		{
			get { return this._runAssociation; }
			set { this._runAssociation = value; }
		}
		/// <summary>ｱﾌﾟﾘｹｰｼｮﾝ1</summary>
		public string App1
		{
			get { return this._app1; }
			set { this._app1 = value; }
		}
		/// <summary>ｱﾌﾟﾘｹｰｼｮﾝ2</summary>
		public string App2
		{
			get { return this._app2; }
			set { this._app2 = value; }
		}
		/// <summary>改行記号の表示</summary>
		public bool ViewEnterMark
		{
			get { return this._viewEnterMark; }
			set { this._viewEnterMark = value; }
		}
		/// <summary>TABの表示</summary>
		public bool ViewTabMark
		{
			get { return this._viewTabMark; }
			set { this._viewTabMark = value; }
		}
		/// <summary>EOFの表示</summary>
		public bool ViewEoFMark
		{
			get { return this._viewEoFMark; }
			set { this._viewEoFMark = value; }
		}
		/// <summary>複合化処理をｽｷｯﾌﾟする</summary>
		public bool FastBoot
		{
			get { return this._fastBoot; }
			set { this._fastBoot = value; }
		}

		/// <summary>最後に開いたファイルを開く</summary>
		public bool SaveLastFile
		{
			get { return this._saveLastFile; }
			set { this._saveLastFile = value; }
		}

		/// <summary>最後に開いたファイル</summary>
		public string LastFilePath
		{
			get { return this._lastFilePath; }
			set { this._lastFilePath = value; }
		}

		/// <summary>最後に開いたﾌｧｲﾙの一覧</summary>
		public List<string> SaveFiles
		{
			get { return this._saveFiles; }
			// Assigning a new list replaces the history wholesale; AddSaveFile calls members on
			// this list, so it needs a non-null value.
			set { this._saveFiles = value; }
		}

		/// <summary>
		/// ファイル履歴を記憶させる
		/// </summary>
		public void AddSaveFile(string filePath)
		{
			// 記憶されているかを比較
			if (_saveFiles.Contains(filePath))
			{
				// 記憶されているのであれば先頭に移動するため削除
				int index = _saveFiles.FindIndex(delegate(string item) { return item.Equals(filePath); });
				// FindIndex finds the same first match that Contains found, and removing it lets
				// the Add below put the path at the end. For example, [a, b, c] plus b becomes [a,
				// c, b].
				_saveFiles.RemoveAt(index);
			}

			// The count check runs after any duplicate is removed, so re-adding a path already in
			// the list never evicts another entry. With 10 entries and a new path, index 0 (the
			// oldest) is dropped and the count stays at 10.
			if (_saveFiles.Count >= MAX_FILE_HISTORY)
			{
				// オーバーしているので古いファイルを破棄して追加
				_saveFiles.RemoveAt(0);
			}
			// The newest path always goes to the end of the list.
			_saveFiles.Add(filePath);
		}

		/// <summary>ｳｲﾝﾄﾞｳのX座標</summary>
		public int X
		{
			get { return this._x; }
			set { this._x = value; }
		}
		/// <summary>ｳｲﾝﾄﾞｳのY座標</summary>
		public int Y
		{
			get { return this._y; }
			set { this._y = value; }
		}
		/// <summary>ｳｲﾝﾄﾞｳの横幅</summary>
		public int Width
		{
			get { return this._width; }
			set { this._width = value; }
		}
		/// <summary>ｳｲﾝﾄﾞｳの高さ</summary>
		public int Height
		{
			get { return this._height; }
			set { this._height = value; }
		}
		/// <summary>ﾂﾘｰﾋﾞｭﾃｷｽﾄﾎﾞｯｸｽの横幅</summary>
		public int TreeViewWidth
		{
			get { return this._tvwidth; }
			set { this._tvwidth = value; }
		}


		/// <summary>大文字小文字を区別する</summary>
		public bool FilesearchSensitive
		{
			get { return this._filesearch_sensitive; }
			set { this._filesearch_sensitive = value; }
		}

		/// <summary>単語単位で検索する</summary>
		public bool FilesearchIgnoneNonSpace
		{
			get { return this._filesearch_ignoneNonSpace; }
			set { this._filesearch_ignoneNonSpace = value; }
		}

		/// <summary>記号を無視する</summary>
		public bool FilesearchIgnoneSymbols
		{
			get { return this._filesearch_ignoneSymbols; }
			set { this._filesearch_ignoneSymbols = value; }
		}

		/// <summary>ひらがなとカタカナを区別しない</summary>
		public bool FilesearchKana
		{
			get { return this._filesearch_kana; }
			set { this._filesearch_kana = value; }
		}

		/// <summary>全角と半角を区別しない</summary>
		public bool FilesearchIgnoreWidth
		{
			get { return this._filesearch_ignoreWidth; }
			set { this._filesearch_ignoreWidth = value; }
		}

		/// <summary>検索方向</summary>
		public int FilesearchDirection
		{
			get { return this._filesearch_direction; }
			set { this._filesearch_direction = value; }
		}

		/// <summary>暗号化されたファイルを検索する</summary>
		public bool FilesearchCryptfile
		{
			get { return this._filesearch_cryptfile; }
			set { this._filesearch_cryptfile = value; }
		}
		/// <summary>ファイル名を検索する</summary>
		public bool FilesearchFilename
		{
			get { return this._filesearch_filename; }
			set { this._filesearch_filename = value; }
		}

		/// <summary>大文字小文字を区別する</summary>
		public bool TextsearchSensitive
		{
			get { return this._textsearch_sensitive; }
			set { this._textsearch_sensitive = value; }
		}

		/// <summary>単語単位で検索する</summary>
		public bool TextsearchIgnoneNonSpace
		{
			get { return this._textsearch_ignoneNonSpace; }
			set { this._textsearch_ignoneNonSpace = value; }
		}

		/// <summary>記号を無視する</summary>
		public bool TextsearchIgnoneSymbols
		{
			get { return this._textsearch_ignoneSymbols; }
			set { this._textsearch_ignoneSymbols = value; }
		}

		/// <summary>ひらがなとカタカナを区別しない</summary>
		public bool TextsearchKana
		{
			get { return this._textsearch_kana; }
			set { this._textsearch_kana = value; }
		}

		/// <summary>全角と半角を区別しない</summary>
		public bool TextsearchIgnoreWidth
		{
			get { return this._textsearch_ignoreWidth; }
			set { this._textsearch_ignoreWidth = value; }
		}

		/// <summary>検索方向</summary>
		public int TextsearchDirection
		{
			get { return this._textsearch_direction; }
			set { this._textsearch_direction = value; }
		}


		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public Settings()
		{
			// These assignments repeat the field initializers. XmlSerializer builds objects
			// through this parameterless constructor, so any element missing from the XML file
			// keeps the value set here.
			this._codePage = 0;
			this._basePath = "";
			this._returnCode = "CR+LF";
			this._editorFont = "";
			this._passwordKeepingTime = new decimal(180);
			this._runAssociation = false;
			this._viewEnterMark = false;
			this._viewTabMark = false;
			this._viewEoFMark = false;
			this._fastBoot = false;
			this._saveLastFile = false;
			this._lastFilePath = string.Empty;
			this._saveFiles = new List<string>();
			this._x = 0;
			this._y = 0;
			this._width = 0;
			this._height = 0;
			this._tvwidth = 0;
			this._filesearch_sensitive = false;
			this._filesearch_ignoneNonSpace = false;
			this._filesearch_ignoneSymbols = false;
			this._filesearch_kana = false;
			this._filesearch_ignoreWidth = false;
			this._filesearch_direction = 0;
			this._filesearch_cryptfile = false;
			this._filesearch_filename = false;
			this._textsearch_sensitive = false;
			this._textsearch_ignoneNonSpace = false;
			this._textsearch_ignoneSymbols = false;
			this._textsearch_kana = false;
			this._textsearch_ignoreWidth = false;
			this._textsearch_direction = 0;
		}

		/// <summary>
		/// Instance is static, so it is not part of the serialized settings. XmlIgnore also keeps
		/// XmlSerializer from treating the property as an element.
		/// </summary>
		[NonSerialized]
		private static Settings _instance;
		/// <summary>唯一のインスタンス</summary>
		[XmlIgnore]
		public static Settings Instance
		{
			get
			{
				// Creates a default object on first read, so this getter never returns null, even
				// after the setter has been given null.
				if (_instance == null)
					_instance = new Settings();
				return _instance;
			}
			set
			{
				// Accepts any value, including null; the next read then replaces a null with fresh
				// defaults.
				_instance = value;
			}
		}


		/// <summary>
		/// xmlﾌｧｲﾙから設定情報を読み込む
		/// </summary>
		public static void LoadFromXmlFile()
		{
			// The result has the form
			// <ApplicationData>\<CompanyName>\<ProductName>\<ProductName>.config.
			string xmlPath = GetSettingPath() + "\\" + GetSettingFileName();
			// 設定ﾌｧｲﾙあるかチェック
			if (!System.IO.File.Exists(xmlPath))
			{
				// ﾌｧｲﾙがないのでﾌｧｲﾙを作成する
				SaveToXmlFile();
			}
			// On first run the save above writes the current Instance (defaults unless already
			// changed), so there is a file to read. The save's bool result is not checked here. If
			// it failed, opening the reader throws and the catch below handles it.
			StreamReader reader = null;
			object loaded = null;
			try
			{
				// 指定されたxmlファイルよりデシリアライズ可能なオブジェクトを取得する
				reader = new StreamReader(xmlPath, Encoding.GetEncoding("utf-8"));
				XmlSerializer s = new XmlSerializer(typeof(Settings));
				loaded = s.Deserialize(reader);
			}
			catch (Exception e)
			{
				// After the message the method returns normally, so callers cannot tell whether
				// the load worked except by looking at Instance.
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					// Instance is replaced only when the reader opened. If deserializing throws
					// after that, loaded is still null and Instance becomes null, and the next
					// Instance read builds a fresh default object. If the file could not be opened
					// at all, the previous Instance is kept.
					Settings.Instance = (Settings)loaded;
				}
			}
		}

		/// <summary>
		/// xmlﾌｧｲﾙに設定情報を保存する
		/// </summary>
		/// <returns>true:成功　false:失敗</returns>
		public static bool SaveToXmlFile()
		{
			// 設定ﾌｧｲﾙ保存ディレクトリを作成
			string serializePath = GetSettingPath();
			// File.Exists returns false for a directory, so this branch runs even when the folder
			// already exists. CreateDirectory then leaves the existing folder as it is.
			if (!System.IO.File.Exists(serializePath))
			{
				try
				{
					System.IO.Directory.CreateDirectory(serializePath);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			// 保存ファイル名を生成
			string fileName = GetSettingFileName();
			serializePath = serializePath + "\\" + fileName;

			// The writer is opened with append set to false, so any existing file is overwritten
			// completely. The finally block closes it on both the success path and the error path.
			StreamWriter writer = null;
			try
			{
				// 保存オブジェクトを指定されたXmlファイルにシリアライズ
				writer = new StreamWriter(serializePath, false, Encoding.GetEncoding("utf-8"));
				XmlSerializer s = new XmlSerializer(typeof(Settings));
				// Reading Instance here creates a default object if it is null, so a file is
				// always written with some settings.
				s.Serialize(writer, Settings.Instance);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The finally block still runs before this false is returned, so an opened writer
				// is closed.
				return false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}

			// true is returned only after serialization finished without an exception.
			return true;
		}

		/// <summary>
		/// 設定ファイルを保存するディレクトリを提供する
		/// </summary>
		/// <returns>設定ﾌｧｲﾙ保存ディレｸﾄﾘ</returns>
		private static string GetSettingPath()
		{
			// Company and product names are joined with a backslash and then appended to the
			// application data folder, which gives two nested subfolders.
			string settingFilePath = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Application.CompanyName + "\\" + Application.ProductName);

			return settingFilePath;
		}


		/// <summary>
		/// 設定ﾌｧｲﾙの名称を取得する
		/// </summary>
		/// <returns>設定ﾌｧｲﾙの名称</returns>
		private static string GetSettingFileName()
		{
			// The file name depends only on the product name, so every user's file sits in that
			// user's own application data folder.
			return Application.ProductName + ".config";
		}

		/// <summary>
		/// 指定されたフォントをシリアライズした文字列を提供する
		/// </summary>
		/// <param name="font">現在のフォント</param>
		/// <returns>フォントシリアライズした文字列</returns>
		public static string ConvertFontToString(Font font)
		{
			FontConverter fc = new FontConverter();
			string strFont = string.Empty;

			try
			{
				// Produces the string form that FontConverter can later read back in
				// ConvertStringToFont; that string is what EditorFont and TreeFont are meant to
				// hold.
				strFont = fc.ConvertToString(font);
			}
			catch
			{
				MessageBox.Show("フォントのシリアライズに失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// If conversion threw, an empty string is returned after the message is shown.
			return strFont;
		}

		/// <summary>
		/// 指定された文字列からフォントを取得し提供する
		/// </summary>
		/// <param name="strFont">シリアライズされたフォント</param>
		/// <returns>逆シリアライズされたフォント</returns>
		public static Font ConvertStringToFont(string strFont)
		{
			FontConverter fc = new FontConverter();
			Font font = null;
			try
			{
				// The string is parsed with the same FontConverter format produced by
				// ConvertFontToString.
				font = (Font)fc.ConvertFromString(strFont);
			}
			catch
			{
				MessageBox.Show("設定ファイルのフォントの読み込みに失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// null is returned when parsing fails, so callers must check for null before using the
			// font.
			return font;
		}

	}
}
