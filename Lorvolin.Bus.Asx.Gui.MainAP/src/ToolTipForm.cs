using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ツールバーのツールチップ (4K): 4K表示のツールバーボタンの説明を、ボタンと同じ大きさの文字で
    /// ボタンの下に表示する。説明はボタン名で引く (メイン画面が登録する)
    /// </summary>
    public class ToolTipForm : Form
    {
        /// <summary>
        /// ツールバーボタン名ごとの説明
        /// </summary>
        public static Dictionary<string, string> DicToolTipText = new Dictionary<string, string>();

        /// <summary>
        /// 文字の周りの余白
        /// </summary>
        private const int TEXT_MARGIN = 4;

        /// <summary>
        /// 説明
        /// </summary>
        private readonly Label _lblText = new Label();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="font">ボタンの文字</param>
        /// <param name="text">説明</param>
        public ToolTipForm(Font font, string text)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;

            _lblText.AutoSize = true;
            _lblText.Font = font;
            _lblText.ForeColor = SystemColors.InfoText;
            _lblText.Location = new Point(TEXT_MARGIN, TEXT_MARGIN);
            _lblText.Text = text ?? string.Empty;
            this.Controls.Add(_lblText);

            Size textSize = TextRenderer.MeasureText(_lblText.Text, font);
            this.ClientSize = new Size(textSize.Width + TEXT_MARGIN * 2, textSize.Height + TEXT_MARGIN * 2);
        }

        /// <summary>
        /// 表示してもアクティブにしない (メイン画面の操作を続けられるように)
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
