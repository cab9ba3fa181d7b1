/*
 * A RichTextBox subclass that draws light-gray marks for tabs, line breaks and the end of the text
 * over the control after each paint. It also inserts the date or time on Ctrl+1 or Ctrl+2,
 * silences Ctrl+F, and reduces pastes to plain text. Clicked links are opened with Process.Start.
 * The arrow shapes are rebuilt from Font.Height in the constructor and on every font change, and
 * Marking reads them. WndProc lets the base control paint first and then calls Marking, except
 * while an IME composition is in progress.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing;

namespace Yanma
{
	/// <summary>
	/// 拡張RichText
	/// </summary>
	public class RichTextBoxEx : RichTextBox
	{
		/// <summary>
		/// Drawn just past the last character, or at the client origin when the text is empty.
		/// </summary>
		const string MARK_EOF = "[EOF]";
		#region API
		//入力中文字取得に利用
		private const int GCS_COMPREADSTR = 0x0001;
		/// <summary>
		/// Passing this with a null buffer and zero length makes ImmGetCompositionString return the
		/// size of the pending composition string without copying it.
		/// </summary>
		private const int GCS_COMPSTR = 0x0008;

		[DllImportAttribute("Imm32.dll")]
		private static extern Int32 ImmGetContext(IntPtr hWnd);
		[DllImportAttribute("Imm32.dll")]
		private static extern Int32 ImmGetCompositionString(
			Int32 hIMC,
			Int32 dwIndex,
			System.Text.StringBuilder lpBuf,
			Int32 dwBufLen);
		[DllImportAttribute("Imm32.dll")]
		private static extern bool ImmReleaseContext(IntPtr hWnd,Int32 hIMC);

		// Windows メッセージ
		const int WM_PAINT = 0x000f;
		const int WM_HSCROLL = 0x114;
		const int WM_VSCROLL = 0x115;

		const int SB_ENDSCROLL = 0x08;

		// オブジェクト
		public enum ScrollBarKind { Horizonal, Vertical }

		/// <summary>
		/// The enum values are passed through as the bar index: Horizonal is 0 (SB_HORZ) and
		/// Vertical is 1 (SB_VERT).
		/// </summary>
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		static extern int GetScrollPos(IntPtr handle, ScrollBarKind kind);

		[DllImport("User32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, Int32 wParam, Int32[] lParam);

		#endregion API

		/// <summary>
		/// Arrow points are relative to a character's top-left corner, because Marking moves the
		/// graphics origin to each matched character before drawing.
		/// </summary>
		private Point _tabArrowTail;
		private Point[] _tabArrowHead;
		private Point _enterArrowTail;
		private Point[] _enterArrowHead;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RichTextBoxEx()
		{
			this.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			//リンククリック時
			this.LinkClicked += new LinkClickedEventHandler(textEditor_LinkClicked);
			//コントロールキーが押された時の時刻挿入処理を追加
			this.KeyDown += new KeyEventHandler(textEditor_KeyDown);

			//フォント変更
			this.FontChanged += new EventHandler(textEditor_FontChanged);
			CreateArrowFromFont();
		}

		void textEditor_FontChanged(object sender, EventArgs e)
		{
			CreateArrowFromFont();
		}

		/// <summary>
		/// For Font.Height 12, the tab arrow runs from (0,6) to the tip (5,6), with head points
		/// (3,4) and (3,8). The enter arrow runs down from (2,2) to (2,10), with head points (0,8)
		/// and (4,8).
		/// </summary>
		void CreateArrowFromFont()
		{
			// writer arrow takes font with.
			_tabArrowTail = new Point(0, Font.Height / 2);
			_tabArrowHead = new Point[] { 
				new Point(3, Font.Height / 2 - 2),
				new Point(5, Font.Height / 2),
				new Point(3, Font.Height / 2 + 2)
			};
			// end mark arrow take font width.
			_enterArrowTail = new Point(2, Font.Height / 2 - 4);
			_enterArrowHead = new Point[]{
				new Point(0, Font.Height / 2 + 4 - 2),
				new Point(2, Font.Height / 2 + 4),
				new Point(4, Font.Height / 2 + 4 - 2)
			};
		}

		// 日時挿入のためのイベント
		private void textEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Ctrl combinations are handled; every other key passes through unchanged.
			if (!e.Control)
				return;

			switch (e.KeyCode)
			{
				case Keys.F:
					//↑を行わないと「ビープ音」が鳴るのを抑制できない
					e.SuppressKeyPress = true;
					break;

				// D1 and D2 are the number-row keys, so these are Ctrl+1 and Ctrl+2.
				case Keys.D1:
					e.SuppressKeyPress = true;
					InsertNowDate();
					break;

				case Keys.D2:
					e.SuppressKeyPress = true;
					InsertNowTime();
					break;
			}
		}

		// メッセージ処理
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// The base paint must run first; marks drawn before it would be painted over.
			base.WndProc(ref m);
			switch (m.Msg)
			{
				case WM_VSCROLL:
				case WM_HSCROLL:
					// The whole control is repainted only when scrolling ends, so marks drawn at
					// the old positions are replaced.
					if ((int)m.WParam == SB_ENDSCROLL)
						this.Invalidate();
					break;

				case WM_PAINT:
					// Marks are skipped while a composition string is pending.
					if (!IsInputIME())
					{
						Marking();
					}
					break;

				default:
					break;
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+V and Shift+Insert are both treated as paste.
			if (((keyData & Keys.Control) == Keys.Control &&
				(keyData & Keys.KeyCode) == Keys.V) ||
				((keyData & Keys.Shift) == Keys.Shift &&
				(keyData & Keys.KeyCode) == Keys.Insert))
			{

				// Clipboard content with no text, or empty text, is dropped and the key is reported as
				// handled. Otherwise the clipboard is replaced by its text alone before the base
				// paste runs, so only plain text is inserted.
				IDataObject clipboardData = Clipboard.GetDataObject();

				// Anyコンテンツを受け入れない
				if (clipboardData == null || !clipboardData.GetDataPresent(DataFormats.Text))
					return true;

				string canPasteText = (string)clipboardData.GetData(DataFormats.Text);
				if (string.IsNullOrEmpty(canPasteText))
					return true;

				// クリップボードへ貼り付け
				Clipboard.SetText(canPasteText);
			}

			// Keys that are not paste keys, and pastes that have text, reach the base handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// IME入力しているか
		/// </summary>
		/// <returns></returns>
		bool IsInputIME()
		{
			//入力コンテキストを取得、入力中文字列の長さを取得(0だと入力中文字無し)
			Int32 hIMC = ImmGetContext(this.Handle);
			// The returned length is greater than zero only while composition text is pending.
			Int32 CmpStrLen = ImmGetCompositionString(hIMC, GCS_COMPSTR, null, 0);
			ImmReleaseContext(this.Handle, hIMC);

			//IME入力中文字列があるかどうかを返す
			if (CmpStrLen > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The enabled marks are built into a regex character class, for example both tab and
		/// newline inside brackets. Each match's screen row is estimated as line number times
		/// Font.Height minus the scroll position, which assumes equal line heights. Matches above
		/// the view are skipped. Because matches come in text order, the first one below the view
		/// ends the loop.
		/// </summary>
		void Marking()
		{
			this.SuspendLayout();

			using (Graphics g = CreateGraphics())
			{
				string marks = (Settings.Instance.ViewTabMark ? "\t" : string.Empty) +
					(Settings.Instance.ViewEnterMark ? "\n" : string.Empty);
				// With both flags off, no regex is built and only the end mark is considered.
				if (!string.IsNullOrEmpty(marks))
				{
					marks = string.Format("[{0}]", marks);
					int vscroll = GetScrollPos(this.Handle, ScrollBarKind.Vertical);
					Regex r = new Regex(marks);
					foreach (Match match in r.Matches(this.Text))
					{
						int lineNo = this.GetLineFromCharIndex(match.Index);
						int y = lineNo * Font.Height - vscroll;
						if (!(y + Font.Height < 0))
						{
							if (y > this.ClientRectangle.Height)
							{
								break;
							}
							// The real pixel position is taken here. The Contains checks below
							// also drop marks that are scrolled off horizontally.
							Point p = this.GetPositionFromCharIndex(match.Index);
							// Transforms accumulate, so the previous match's translation is
							// cleared first.
							g.ResetTransform();
							g.TranslateTransform(p.X, p.Y);

							if (match.Value.Equals("\t"))
							{
								if (ClientRectangle.Contains(p))
								{
									using (Pen pen = new Pen(Color.LightGray, 1))
									{
										g.DrawLine(pen, _tabArrowTail, _tabArrowHead[1]);
										g.DrawLines(pen, _tabArrowHead);
									}
								}
							}
							else if (match.Value.Equals("\n"))
							{
								if (ClientRectangle.Contains(p))
								{
									using (Pen pen = new Pen(Color.LightGray, 1))
									{
										g.DrawLine(pen, _enterArrowTail, _enterArrowHead[1]);
										g.DrawLines(pen, _enterArrowHead);
									}
								}
							}
						}
					}
				}
				// [EOF]を描画させる
				if (Settings.Instance.ViewEoFMark)
				{
					g.ResetTransform();
					if (Text.Length == 0)
					{
						// 空。
						TextRenderer.DrawText(g, MARK_EOF, Font, new Point(), Color.LightGray);
					}
					else {
						// 最終文字列の幅分ずらす。
						char t = this.Text[this.Text.Length - 1];
						// When the last character is a newline, the mark goes to the start of the
						// next line. Otherwise it is shifted right by the measured width of that
						// character.
						SizeF size = g.MeasureString("" + t, this.Font);
						Point p = GetPositionFromCharIndex(this.Text.Length - 1);
						if (t.Equals('\n'))
						{
							p.X = 0;
							p.Offset(0, this.Font.Height);
						}
						else {
							p.Offset((int)size.Width, 0);
						}
						// 表示位置にかかれるならかく。
						if (ClientRectangle.Contains(p))
						{
							TextRenderer.DrawText(g, MARK_EOF, Font, p, Color.LightGray);
						}
					}
				}
			}

			// Paired with the SuspendLayout at the start of Marking.
			this.ResumeLayout();
		}

		/// <summary>
		/// リンクをクリックしたら
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void textEditor_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// The raw link text is handed to Process.Start to be opened.
			System.Diagnostics.Process.Start(e.LinkText);
		}

		/// <summary>
		/// 現在の日付を挿入する
		/// </summary>
		public void InsertNowDate()
		{
			// SelectedText replaces the current selection, or inserts at the caret when nothing is
			// selected.
			this.SelectedText = DateTime.Now.ToString("yyyy/MM/dd");
			//↓を行わないと、文字の尻尾点滅が表示されたままになり見栄え悪し。
			this.Invalidate();
		}

		/// <summary>
		/// 現在の時刻を挿入する
		/// </summary>
		public void InsertNowTime()
		{
			// HH gives a 24-hour clock.
			this.SelectedText = DateTime.Now.ToString("HH:mm:ss");
			//↓を行わないと、文字の尻尾点滅が表示されたままになり見栄え悪し。
			this.Invalidate();
		}
	}
}
