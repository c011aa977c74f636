using System.Drawing;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms
{
    /// <summary>
    /// ダイアログの基底クラスです。
    /// クライアント領域を上（topPanel）・中央（centerPanel）・下（bottomPanel）のパネルに分け、
    /// 派生ダイアログはそれぞれにコントロールを配置します。
    /// </summary>
    public partial class BaseDialog : SForm
    {
        #region 定数

        /// <summary>枠線を描くペン（濃い灰色）</summary>
        protected static readonly Pen DarkGrayPen = new Pen(Color.DarkGray);

        /// <summary>エラー・警告の文字色（橙赤）</summary>
        protected static readonly Color OrangeRedColor = Color.OrangeRed;

        /// <summary>正常を知らせる文字色（空色）</summary>
        protected static readonly Color SkyBlueColor = Color.SkyBlue;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// BaseDialog クラスのインスタンスを初期化します。
        /// </summary>
        public BaseDialog()
        {
            InitializeComponent();
        }

        #endregion
    }
}
