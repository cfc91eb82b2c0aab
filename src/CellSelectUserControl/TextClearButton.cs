/*
 * Square button laid over the right edge of a given text box, which empties the text box when
 * clicked. The constructor adds the button to the text box's parent and hooks the text box's
 * TextChanged. On each change the button is resized, moved and shown only while text is present. A
 * caller-supplied click handler is chained in before the clearing handler. Dispose unhooks the
 * TextChanged handler and the caller's click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CellSelect.Message;

namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// テキストボックスをクリアするボタン
    /// テキストボックスの右端に設置される
    /// </summary>
    public class TextClearButton : Button
    {
        /// <summary>
        /// 親テキストボックス
        /// </summary>
        private TextBox _parentTextBox;

        /// <summary>
        /// ボタンクリック時のEvent
        /// </summary>
        public EventHandler _clickEvent;

        protected override void Dispose(bool disposing)
        {
            //クリーンアップが既に行われているか、現在途中の場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            // The text box holds this button through its TextChanged delegate. Unhooking it stops
            // later text changes from resizing and showing a disposed button.
            if (disposing)
            {
                //イベントを解除する
                _parentTextBox.TextChanged -= ParentTextBox_TextChanged;

                this.Click -= _clickEvent;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// テキストクリアボタンの生成処理
        /// </summary>
        /// <param name="parentTextBox">紐付くテキストボックス</param>
        /// <param name="clickEvent">付属クリックイベント</param>
        public TextClearButton(TextBox parentTextBox, EventHandler clickEvent)
        {
            //親テキストボックスを紐づける
            this._parentTextBox = parentTextBox;

            //テキストクリアボタンクリック時の付属処理
            this._clickEvent = clickEvent;

            //親フォームのコレクションに追加する
            parentTextBox.Parent.Controls.Add(this);

            //テキスト変化に伴う処理を設定
            parentTextBox.TextChanged += ParentTextBox_TextChanged;

            //ボタンクリック時の付属処理を設定
            this.Click += clickEvent;
            // Click handlers run in subscription order. The caller's handler therefore still sees
            // the old text before this handler empties the box.
            this.Click += TextClearButton_Click;

            //名前を設定
            this.Name = nameof(TextClearButton);

            //Sizeを設定する
            fitSize();

            //最初は見えないようにする
            this.Visible = false;

            //見た目を設定する
            this.Margin = new Padding(0);
            this.FlatStyle = FlatStyle.Popup;
            this.TextAlign = ContentAlignment.MiddleCenter;
            // The button shares its parent's Controls collection with the text box it overlaps, so
            // it is raised to be drawn on top.
            this.BringToFront();
            this.Text = CommonStrings.XMark;
        }

        /// <summary>
        /// 親テキストボックスの変更に合わせて、テキストをクリアするボタンの配置を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentTextBox_TextChanged(object sender, EventArgs e)
        {
            //テキストボックスサイズの変更に合わせて、サイズを変更
            fitSize();

            //テキストが入力されていない場合は見えない状態にする
            this.Visible = !string.IsNullOrEmpty(this._parentTextBox.Text);
        }

        /// <summary>
        /// 常にテキストボックスの右端に表示されるようにする
        /// </summary>
        private void fitSize()
        {
            //サイズはTextBoxの高さと同一にする(正方形)
            this.Size = new Size(this._parentTextBox.Size.Height, this._parentTextBox.Size.Height);

            //親テキストボックスの左端位置に幅を足して右端を求め、ボタンの幅の分だけ戻して配置する
            this.Location = new Point(this._parentTextBox.Location.X + this._parentTextBox.Size.Width - this.Size.Width - 1, this._parentTextBox.Location.Y);
        }

        /// <summary>
        /// クリックされるとクリアが行われるように
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextClearButton_Click(object sender, EventArgs e)
        {
            // Emptying the text raises TextChanged, and ParentTextBox_TextChanged then hides this
            // button again.
            _parentTextBox.Text = "";
        }
    }
}
