using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// 外字が入力できるDataGritViewTextColumn
    /// </summary>
    public class STextBoxColumn : DataGridViewColumn
    {
        #region フィールド
        /// <summary>ShiftJisMaxLength値格納用変数</summary>
        private int shiftJisMaxLength = 0;
        /// <summary>AcceptKeys値格納用変数</summary>
        private AcceptKeys acceptKeys = AcceptKeys.NumberOnly;
        /// <summary>DisplayLinesCount値格納用変数</summary>
        private int displayLineCount = 2;
        /// <summary>ShowScrollBar値格納用変数</summary>
        private bool showScrollBar = false;
        #endregion

        #region プロパティ
        /// <summary>
        /// ShiftJISエンコーディングで入力できる最大文字数を取得または設定します。
        /// </summary>
        [Category("動作")]
        [DefaultValue(65535)]
        [Description("ShiftJISエンコーディングで入力できる最大文字数を指定します。")]
        public virtual int ShiftJisMaxLength
        {
            get { return shiftJisMaxLength; }
            set { shiftJisMaxLength = value; }
        }

        /// <summary>
        /// 入力が許可されているキーの種類を取得または設定します。
        /// </summary>
        [Category("動作")]
        [DefaultValue(AcceptKeys.NumberOnly)]
        [Description("入力を許可するキーの種類です。")]
        public AcceptKeys AcceptKeys
        {
            get { return acceptKeys; }
            set { acceptKeys = value; }
        }

        /// <summary>
        /// 編集時に表示する行数を指定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(2)]
        [Description("編集時に表示する行数を指定します。")]
        public int DisplayLineCount
        {
            get { return displayLineCount; }
            set {
                // Out-of-range values are clamped rather than rejected, so the setter never
                // throws. For example, 0 or -5 becomes 1, and 15 becomes 10. The constructor's
                // value of 2 also passes through this clamp.
                if (value < 1)
                {
                    displayLineCount = 1;
                }
                else if (value > 10)
                {
                    displayLineCount = 10;
                }
                else
                {
                    displayLineCount = value;
                }
            }
        }

        /// <summary>
        /// スクロールバーを表示するかどうかを指定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(false)]
        [Description("スクロールバーを表示するかどうかを指定します。")]
        public bool ShowScrollBar
        {
            get { return showScrollBar; }
            set { showScrollBar = value; }
        }
        
        /// <summary>
        /// 既定のセル テンプレートへの参照を取得または設定します。
        /// </summary>
        /// <remarks>STextBoxCell 以外のセルを指定した場合は例外となります。</remarks>
        public override DataGridViewCell CellTemplate
        {
            get {
                return base.CellTemplate;
            }
            set { 
                // nullチェック
                if (value != null)
                {
                    // nullじゃない場合
                    // 型に互換性がない場合は例外
                    if (!(value is STextBoxCell))
                    {
                        // Only a non-null template is type-checked. Null is passed straight to the
                        // base class.
                        throw new System.InvalidCastException("ShiftJisTextBoxCellを指定してください。");
                    }
                }
                base.CellTemplate = value;
            }
        }
        #endregion

        #region メソッド

        #region STextBoxColumn
        /// <summary>
        /// 既定のセル テンプレートを指定して STextBoxColumn クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <remarks>コンストラクタ</remarks>
        public STextBoxColumn()
            : base(new STextBoxCell())
        {
            // This has to run before anything else, so that the components container exists when
            // Dispose is called.
            this.InitializeComponent();

            // The field starts at 0, but the designer default is 65535. Setting it here makes a
            // new column match [DefaultValue], so the designer does not serialize an unchanged
            // value. This setter has no range check.
            this.ShiftJisMaxLength = 65535;                 // Shift_JISの最大バイト数は65535
            this.AcceptKeys = AcceptKeys.NumberOnly;        // 初期値は数値のみ
            this.DisplayLineCount = 2;                      // 初期値は2
        }
        #endregion

        #region Clone
        /// <summary>
        /// DataGridViewColumn のコピーを作成します。
        /// </summary>
        /// <returns>複製した要素。</returns>
        public override object Clone()
        {
            // base.Clone does not know about the custom properties. Each one must be copied by
            // hand, and any property added later must also be copied here, or cloned columns fall
            // back to constructor values.
            STextBoxColumn col = (STextBoxColumn)base.Clone();
            col.ShiftJisMaxLength = ShiftJisMaxLength;
            col.AcceptKeys = this.AcceptKeys;
            col.DisplayLineCount = DisplayLineCount;
            col.ShowScrollBar = ShowScrollBar;
            return col;
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// 指定したコンポーネントを生成するために使われているすべてのアンマネージ リソースを解放し、オプションでマネージ リソースも解放します。
        /// </summary>
        /// <param name="disposing">アンマネージ リソースと一緒にマネージ リソースも消去されるなら true。アンマネージ リソースだけを消去するなら false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region InitializeComponentメソッド

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region フィールド
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
