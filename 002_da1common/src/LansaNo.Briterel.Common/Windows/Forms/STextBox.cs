using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 外字環境フォントFontPitrecを入力できるTextBox拡張クラス
    /// </summary>
    public class STextBox : TextBox
    {
        #region 定数
        /// <summary>数値のみ入力パターン</summary>
        private const string patternNumberOnly = @"^[0-9]+$";
        /// <summary>半角英数字のみ入力パターン</summary>
        private const string patternNumberAndAlphabet = @"^[0-9a-zA-Z]+$";
        /// <summary>CARACAL接続先ホスト名入力パターン</summary>
        private const string patternCaracalHostName = @"^[0-9A-Z\-]+$";
        /// <summary>半角文字のみ入力パターン</summary>
        private const string patternHalfWidth = @"^[ -~]+$";
        #endregion

        #region フィールド
        /// <summary>ShiftJIS文字列からバイト数取得用のエンコーディング</summary>
        private Encoding encoding = null;
        /// <summary>ShiftJIS文字列からバイト数取得用のエンコーディング</summary>
        private Encoding encodingForShiftJIS = null;
        /// <summary>ShiftJisMaxLength値格納用変数</summary>
        private int shiftJisMaxLength = 0;
        /// <summary>AcceptKeys値格納用変数</summary>
        private AcceptKeys acceptKeys = AcceptKeys.NumberOnly;
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>お知らせ表示用のツールチップ</summary>
        private System.Windows.Forms.ToolTip toolTip;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public STextBox()
        {
            // This must run first because the tool tip it creates is used whenever characters are
            // removed.
            this.InitializeComponent();

            // Because the field starts at 0, this assignment always passes the change check and
            // also sets MaxLength to 131071.
            this.ShiftJisMaxLength = 65535;                 // Shift_JISの最大バイト数は65535
            this.AcceptKeys = AcceptKeys.NumberOnly;        // 初期値は数値のみ
            
            // Characters Shift_JIS cannot encode are counted here as the bytes of the replacement
            // mark, so byte limits never undercount them. Every size check uses this encoding.
            encoding = System.Text.Encoding.GetEncoding("Shift_JIS",    // 入力チェック用ビュー対応表
                new EncoderReplacementFallback("？"),
                new DecoderReplacementFallback("？"));
            // This encoding drops unencodable characters instead. Comparing its byte count with
            // the one above shows whether any such character is present.
            encodingForShiftJIS = System.Text.Encoding.GetEncoding("Shift_JIS", // ShiftJIS対応可能性チェック用ビュー対応表
                new EncoderReplacementFallback(""),
                new DecoderReplacementFallback(""));
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// テキスト ボックスに入力できる最大文字数を取得または設定します。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override int MaxLength
        {
            // It is hidden from the designer because ShiftJisMaxLength sets it.
            get { return base.MaxLength; }
            set { base.MaxLength = value; }
        }

        /// <summary>
        /// テキストボックスが受け付けるShiftJisでのバイト数を取得または設定します。既定値は65535です。
        /// </summary>
        /// <value>ShiftJisでのバイト数</value>
        [Category("動作")]
        [DefaultValue(65535)]
        [Description("ShiftJISエンコーディングで入力できる最大文字数を指定します。")]
        public virtual int ShiftJisMaxLength
        {
            get { return shiftJisMaxLength; }
            set {
                if (shiftJisMaxLength != value) {
                    shiftJisMaxLength = value;
                    // MaxLength is kept at twice the byte limit plus one, so a limit of 10 bytes
                    // gives 21 characters. That keeps it above the byte limit, and the Shift_JIS
                    // byte checks are what cut input in practice. Assigning the current value
                    // again does not reset MaxLength.
                    this.MaxLength = value * 2 + 1;
                }
            }
        }

        /// <summary>
        /// 入力が許可されているキーの種類を取得または設定します。
        /// </summary>
        [Category("動作")]
        [DefaultValue(AcceptKeys.NumberOnly)]
        [Description("入力を許可するキーの種類です。")]
        public virtual AcceptKeys AcceptKeys
        {
            get { return acceptKeys; }
            set { acceptKeys = value; }
        }

        #endregion

        #region イベントオーバーライド

        /// <summary>
        /// GotFocusイベントを発生させます。
        /// </summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Text whose clipboard content still equals GlobalArea.CopiedString is cleared when
            // this box gains focus, so it cannot be pasted here.
            base.OnGotFocus(e);

            // クリップボードに文字列がある、かつ、それがコピーされた文字列なら
            if (System.Windows.Forms.Clipboard.ContainsText() &&
                System.Windows.Forms.Clipboard.GetText() == GlobalArea.CopiedString)
            {
                System.Windows.Forms.Clipboard.Clear();
                GlobalArea.CopiedString = String.Empty;
            }
        }

        /// <summary>
        /// ウィンドウ プロシージャ。
        /// </summary>
        /// <param name="m">ウィンドウ メッセージ。</param>
        protected override void WndProc(ref Message m)
        {
            // ウィンドウ メッセージ
            const int WM_CHAR = 0x0102;
            const int WM_PASTE = 0x0302;

            // A null snapshot makes CheckTextLength do nothing, so only key and paste messages on
            // an editable box are ever checked or reverted.
            string beforeText = null;
            int beforeSelectionStart = 0;
            int beforeSelectionLength = 0;
            switch (m.Msg)
            {
                case WM_CHAR:
                    // なにか文字が入力された場合

                    if (!ReadOnly)
                    {
                        beforeText = this.Text;
                        beforeSelectionStart = this.SelectionStart;
                        beforeSelectionLength = this.SelectionLength;

                        // 入力された文字
                        char c = (char)m.WParam.ToInt32();

                        // 変換
                        if (this.CharacterCasing != CharacterCasing.Normal)
                        {
                            if (this.CharacterCasing == CharacterCasing.Upper)
                            {
                                c = c.ToString().ToUpper()[0];
                            }
                            else
                            {
                                c = c.ToString().ToLower()[0];
                            }
                        }

                        // 入力可能な文字種類でなければ処理しない
                        if (!(AcceptKeys == AcceptKeys.Pitrec || AcceptKeys == AcceptKeys.PitrecKana
                            || AcceptKeys == AcceptKeys.All || AcceptKeys == AcceptKeys.AllKana
                            || AcceptKeys == AcceptKeys.ShiftJIS || AcceptKeys == AcceptKeys.HalfWidth)
                            && !IsAcceptKey(c))
                        {
                            // Returning without calling base.WndProc swallows the keystroke.
                            return;
                        }

                        // The event gets the raw character, not the case-converted one used in the
                        // acceptance check above.
                        KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());
                        this.OnChar(e);
                        // OnChar has already inserted the text through SelectedText, so the native
                        // control must not see the character. Characters left unhandled (control
                        // keys other than DEL, CR and LF) fall through to base.WndProc.
                        if (e.Handled)
                        {
                            // 容量チェック
                            CheckTextLength(beforeText, beforeSelectionStart, beforeSelectionLength);
                            return;
                        }
                    }
                    break;
                case WM_PASTE:
                    // ペーストされた場合

                    if (!ReadOnly)
                    {
                        beforeText = this.Text;
                        beforeSelectionStart = this.SelectionStart;
                        beforeSelectionLength = this.SelectionLength;

                        // クリップボードのテキストを取得
                        Object clipBoardData = Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                        if (clipBoardData == null)
                        {
                            // Without Unicode text on the clipboard the paste is dropped, and the
                            // native handler does not run.
                            return;
                        }
                        string pasteText = clipBoardData.ToString();

                        // 変換
                        if (this.CharacterCasing != CharacterCasing.Normal)
                        {
                            if (this.CharacterCasing == CharacterCasing.Upper)
                            {
                                pasteText = pasteText.ToUpper();
                            }
                            else
                            {
                                pasteText = pasteText.ToLower();
                            }
                        }
                        
                        // 入力可能な文字種類でなければ処理しない
                        if (!(AcceptKeys == AcceptKeys.Pitrec || AcceptKeys == AcceptKeys.PitrecKana
                            || AcceptKeys == AcceptKeys.All || AcceptKeys == AcceptKeys.AllKana
                            || AcceptKeys == AcceptKeys.ShiftJIS || AcceptKeys == AcceptKeys.HalfWidth)
                            && !IsAcceptText(pasteText))
                        {
                            return;
                        }

                        // OnPaste inserts the text itself. Returning before base.WndProc keeps the
                        // native paste from inserting it a second time.
                        this.OnPaste(new EventArgs(), pasteText);

                        // 容量チェック
                        CheckTextLength(beforeText, beforeSelectionStart, beforeSelectionLength);
                        return;
                    }
                    break;
            }

            // 既存Contorlに処理を任せる
            base.WndProc(ref m);
            // 容量チェック
            CheckTextLength(beforeText, beforeSelectionStart, beforeSelectionLength);
        }

        #region 容量チェック

        /// <summary>
        /// 容量をチェックすし、容量が溢れている場合は、前の文字列に戻します。
        /// </summary>
        /// <param name="beforeText">変更前の文字列</param>
        /// <param name="beforeSelectionStart">変更前の選択開始位置</param>
        /// <param name="beforeSelectionLength">変更前の選択文字サイズ</param>
        private void CheckTextLength(string beforeText, int beforeSelectionStart, int beforeSelectionLength)
        {
            if (beforeText == null)
            {
                return;
            }
            string curText = this.Text;
            int byteLength = encoding.GetByteCount(curText);
            // Both the byte limit and MaxLength are checked, because base.WndProc can change the
            // text without passing the byte checks in OnChar or OnPaste.
            if (byteLength > ShiftJisMaxLength || curText.Length > MaxLength)
            {
                // Only a change that did not shorten the text is undone. A deletion is kept even
                // while the text is still over the limit, so the user can delete down to it.
                if (beforeText.Length <= curText.Length)
                {
                    Text = beforeText;
                    this.SelectionStart = beforeSelectionStart;
                    this.SelectionLength = beforeSelectionLength;
                    this.ScrollToCaret();
                }
            }
        }

        #endregion

        #region 文字入力時

        /// <summary>
        /// 処理中の文字を表すキーボード入力イベントを発生させます。
        /// </summary>
        /// <param name="e">イベント データを格納している KeyPressEventArgs。</param>
        protected virtual void OnChar(KeyPressEventArgs e)
        {
            // コントロールキーが押されていたら
            if (Char.IsControl(e.KeyChar))
            {
                // Enterなどは外で処理させるが，DELは以下の処理に流す
                if (e.KeyChar != (char)0x7F)
                {
                    // CR and LF are consumed, so WndProc returns without base.WndProc and no line
                    // break is inserted. Other control keys stay unhandled and reach the native
                    // control.
                    if(e.KeyChar == '\r' || e.KeyChar == '\n')
                    {
                        e.Handled = true;
                    }
                    return;
                }
            }

            // 入力された文字
            string c = e.KeyChar.ToString();

            #region 濁点処理

            // 入力された文字が濁点記号「ﾞ」ならば
            if (c == "ﾞ")
            {
                // 直前に入力された文字列が
                // 濁点をつけることの可能な文字ならば
                if (this.SelectionStart > 0 && this.Text.Length > this.SelectionStart - 1)
                {
                    char beforeChar = this.Text[this.SelectionStart - 1];
                    // If the caret follows a full-width kana that can take the mark, the selection
                    // is widened over it and the half-width base plus mark replaces it. For
                    // example, text "カ" with the caret at 1 gives selection 0..1 and c = "ｶﾞ". If
                    // the insert below is refused, the widened selection remains.
                    int dakutenIndex = "ウカキクケコサシスセソタチツテトハヒフヘホ".IndexOf(beforeChar);
                    if (dakutenIndex >= 0)
                    {
                        c = "ｳｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾊﾋﾌﾍﾎ"[dakutenIndex].ToString() + c;
                        this.SelectionStart -= 1;
                        this.SelectionLength += 1;
                    }
                }
            }
            
            #endregion

            #region 半濁点処理

            // 入力された文字が半濁点記号「ﾟ」ならば
            else if (c == "ﾟ")
            {
                // 直前に入力された文字列が
                // 半濁点をつけることの可能な文字ならば
                if (this.SelectionStart > 0 && this.Text.Length > this.SelectionStart - 1)
                {
                    char beforeChar = this.Text[this.SelectionStart - 1];
                    // This works the same as the voiced mark, limited to the five kana that take
                    // the semi-voiced mark.
                    int handakutenIndex = "ハヒフヘホ".IndexOf(beforeChar);
                    if (handakutenIndex >= 0)
                    {
                        c = "ﾊﾋﾌﾍﾎ"[handakutenIndex].ToString() + c;
                        this.SelectionStart -= 1;
                        this.SelectionLength += 1;
                    }
                }
            }
            #endregion

            // 入力された文字をSelectionLengthで
            // 選択状態にした領域(置き換える領域)に
            // 入力された文字をセットする
            c = ConvertToPitrecText(c);

            // Conversion can leave nothing. The key is still marked handled and so is consumed.
            if (c.Length > 0)
            {
                // データ量チェック
                int curTextBytes = encoding.GetByteCount(this.Text);
                int inputTextBytes = encoding.GetByteCount(c);
                int selectedTextBytes = encoding.GetByteCount(this.SelectedText);
                // The new size is current bytes plus input minus the selection it replaces; for
                // example 9 + 2 - 2 = 9 fits a limit of 10. A character that would overflow is
                // dropped whole.
                int sumBytes = curTextBytes + inputTextBytes - selectedTextBytes;
                if (sumBytes <= this.ShiftJisMaxLength)
                {
                    this.SelectedText = c;
                }
            }
            e.Handled = true;
        }

        #endregion

        #region ペースト時
        /// <summary>
        /// ペーストを発生時に発生します。
        /// </summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        /// <param name="inputText">貼り付ける文字列</param>
        protected virtual void OnPaste(EventArgs e, string inputText)
        {
            // 外字環境フォントに表示できない文字を取り除く
            inputText = ConvertToPitrecText(inputText);
            if (inputText.Length > 0)
            {
                // データ量に収まるように整形する
                int curTextBytes = encoding.GetByteCount(this.Text);
                int inputTextBytes = encoding.GetByteCount(inputText);
                int selectedTextBytes = encoding.GetByteCount(this.SelectedText);
                // This is the bytes left once the selection is removed: with a limit of 10, 6
                // bytes of text and no selection, 4 remain.
                int remindBytes = this.ShiftJisMaxLength - (curTextBytes - selectedTextBytes);
                if (remindBytes <= 0)
                {
                    return;
                }
                // Characters are trimmed from the end one at a time until the rest fits, so a
                // 6-byte paste of three full-width characters becomes the first two with 4 bytes
                // left. The loop ends because remindBytes is positive here and an empty string has
                // 0 bytes.
                while (remindBytes < inputTextBytes)
                {
                    inputText = inputText.Substring(0, inputText.Length - 1);
                    inputTextBytes = encoding.GetByteCount(inputText);
                }

                // 貼り付ける処理
                this.SelectedText = inputText;
            }
        }
        #endregion
                
        #region 正規表現パターンの取得

        /// <summary>
        /// 正規表現のパターンを取得します。
        /// </summary>
        /// <param name="keys">取得するキーパターン</param>
        /// <returns>正規表現のパターン</returns>
        private string GetRegexPattern(AcceptKeys keys)
        {
            // Modes not listed return an empty pattern, which Regex.IsMatch matches against any
            // input.
            string pattern = string.Empty;

            switch (keys)
            {
                // 数値のみ
                case Forms.AcceptKeys.NumberOnly:
                    pattern = patternNumberOnly;
                    break;
                // 半角英数字のみ
                case Forms.AcceptKeys.NumberAndAlphabet:
                    pattern = patternNumberAndAlphabet;
                    break;
                // 半角文字のみ
                case Forms.AcceptKeys.HalfWidth:
                    pattern = patternHalfWidth;
                    break;
                // ファイル名
                case Forms.AcceptKeys.FileName:
                    // 無効なファイル名文字取得
                    char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                    // 正規表現文字列開始
                    StringBuilder filePatternSb = new StringBuilder();
                    filePatternSb.Append(@"^[^");
                    // 無効なファイル名文字を追加
                    foreach (char ch in invalidFileNameChars)
                    {
                        switch (ch)
                        {
                            // These characters are special inside a regex character class and must
                            // be escaped to be taken literally.
                            case '-':
                            case '[':
                            case ']':
                            case '\\':
                                filePatternSb.Append('\\');
                                filePatternSb.Append(ch);
                                break;
                            default:
                                filePatternSb.Append(ch);
                                break;
                        }
                    }
                    // 正規表現文字列終了
                    filePatternSb.Append(@"]+$");

                    pattern = filePatternSb.ToString();
                    break;
                // フォルダ名
                case Forms.AcceptKeys.FilePath:
                    // 無効なパス文字取得
                    char[] invalidPathChars = Path.GetInvalidFileNameChars();
                    // 正規表現文字列開始
                    StringBuilder pathPatternSb = new StringBuilder();
                    pathPatternSb.Append(@"^[^");
                    // 無効なパス文字を追加
                    foreach (char ch in invalidPathChars)
                    {
                        // 環境のパス区切り文字は受け付ける
                        if (ch == Path.DirectorySeparatorChar) continue;
                        switch (ch)
                        {
                            case ':':
                                break;
                            case '\\':
                                break;
                            case '-':
                            case '[':
                            case ']':
                                pathPatternSb.Append('\\');
                                pathPatternSb.Append(ch);
                                break;
                            default:
                                pathPatternSb.Append(ch);
                                break;
                        }
                    }
                    // 正規表現文字列終了
                    pathPatternSb.Append(@"]+$");

                    pattern = pathPatternSb.ToString();
                    break;

                // CARACAL接続先ホスト名
                case Forms.AcceptKeys.CaracalHostName:
                    pattern = patternCaracalHostName;
                    break;
                default:
                    break;
            }
            return pattern;
        }

        #endregion
                
        #region 入力可能な文字チェック

        /// <summary>
        /// 入力可能な文字のチェックを行います。
        /// </summary>
        /// <param name="keyChar">判定するキー</param>
        /// <returns>非法だった場合は<see langword="false" />。</returns>
        private bool IsAcceptKey(char keyChar)
        {
            // コントロールキー判定
            if (Char.IsControl(keyChar))
            {
                // Control characters always pass, so editing keys such as Backspace reach OnChar.
                return true;
            }

            string pattern = GetRegexPattern(this.acceptKeys);
            if (!Regex.IsMatch(keyChar.ToString(), pattern))
            {
                return false;
            }

            // ファイル名の場合は先頭が.であってはならない
            if (this.acceptKeys == AcceptKeys.FileName && this.SelectionStart == 0
                && keyChar == '.')
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力可能な文字のチェックを行います。
        /// </summary>
        /// <param name="inputText">判定する文字列</param>
        /// <returns>非法だった場合は<see langword="false" />。</returns>
        private bool IsAcceptText(string inputText)
        {
            string pattern = GetRegexPattern(this.acceptKeys);
            if (!Regex.IsMatch(inputText, pattern))
            {
                return false;
            }

            // ファイル名の場合は先頭が.であってはならない
            if (this.acceptKeys == AcceptKeys.FileName && this.SelectionStart == 0
                && inputText.Length > 0 && inputText[0] == '.')
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Text置換メソッド
        /// <summary>
        /// 入力モードに応じて、入力できない文字を取り除き、文字列を変換します。
        /// (外字環境フォントFontPitrecの場合は全角に変換し、表示できない文字を取り除きます。)
        /// </summary>
        /// <param name="src">置換対象文字列</param>
        /// <returns>置換済文字列</returns>
        private String ConvertToPitrecText(String src)
        {
            String result = src;
            
            if (this.AcceptKeys == AcceptKeys.Pitrec || this.AcceptKeys == AcceptKeys.PitrecKana)
            {
                // 外字環境フォントの仕様どうり全角に加工
                result = StringUtility.ConvertToFullWidth(result);

                // 外字環境フォントの受け入れ可能文字以外を取り除く
                int srcLength = result.Length;
                StringBuilder buff = new StringBuilder();
                foreach (Char c in result)
                {
                    if (StringUtility.IsAcceptChar(c))
                    {
                        buff.Append(c);
                    }
                }
                result = buff.ToString();

                // カナ入力の場合はカタカナに変換し、受け入れ可能な文字のみ残す
                if (this.AcceptKeys == AcceptKeys.PitrecKana)
                {
                    result = StringUtility.ConvertToKatakana(result);
                    result = StringUtility.ConvertToKanaAcceptCharOnly(result);
                }

                // 除去する文字がある場合はお知らせ
                if (result.Length < srcLength)
                {
                    // The notice appears just below the box, 5 pixels in, for 2 seconds.
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }

            }
            else if (this.AcceptKeys == AcceptKeys.AllKana)
            {
                int srcLength = result.Length;

                result = StringUtility.ConvertToKatakana(result);
                result = StringUtility.ConvertToAllKanaAcceptCharOnly(result);

                // 除去する文字がある場合はお知らせ
                if (result.Length < srcLength)
                {
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }
            }
            else if (this.AcceptKeys == AcceptKeys.HalfWidth)
            {
                // 半角に加工
                result = StringUtility.ConvertToHalfWidth(result);

                int srcLength = result.Length;
                // ASCII文字以外は除去します
                StringBuilder buff = new StringBuilder();
                foreach (Char c in result)
                {
                    if (StringUtility.IsAsciiChar(c))
                    {
                        buff.Append(c);
                    }
                }
                result = buff.ToString();

                // 除去する文字がある場合はお知らせ
                if (result.Length < srcLength)
                {
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }
            }
            else if (this.AcceptKeys == AcceptKeys.ShiftJIS)
            {
                Byte[] sourceData;

                // ShiftJIS対応不可能な文字を判定します
                // 置換文字に置き換えるエンコーディングと取り除くエンコーディングで
                // バイト数が異なる場合は変換できない文字が含まれています
                int byteSrcLength = encoding.GetByteCount(result);
                int byteDstLength = encodingForShiftJIS.GetByteCount(result);
                if (byteSrcLength != byteDstLength)
                {
                    // Encoding with the dropping fallback and decoding back leaves the text minus
                    // the unencodable characters.
                    sourceData = encodingForShiftJIS.GetBytes(result);
                    result = encoding.GetString(sourceData);
                    // 除去する文字がある場合はお知らせ
                    toolTip.Show("入力できない文字を消去しました。", this, 5, this.Height, 2000);
                }
            }
            return result;
        }
        #endregion

        #endregion

        #region 破棄
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tool tip, so disposing it releases the tool tip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponentメソッド

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
