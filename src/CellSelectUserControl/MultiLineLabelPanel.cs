/*
 * Stacks one auto-sized, top-docked label per string and sets the panel height to the sum of the
 * label heights. Padding between neighbouring lines uses BetweenLength and the outer edges use
 * MarginLength, both public fields read each time labels are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace CellSelect.CellSelectUserControl
{
    public class MultiLineLabelPanel : UserControl
    {
        public int MarginLength = 7;
        public int BetweenLength = 3;




        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiLineLabelPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiLineLabelPanel";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.Size = new System.Drawing.Size(325, 156);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Kept so createMargin can tell which line is the last; it is assigned before the labels
        /// are built.
        /// </summary>
        private IList<string> _labels;

        private System.ComponentModel.IContainer components = null;
        public MultiLineLabelPanel()
        {

        }

        public void SetLabels(IList<string> labels)
        {
            SuspendLayout();

            _labels = labels;

            // The previous labels are released, not only taken off the panel.
            foreach (Control old in Controls.Cast<Control>().ToList()) old.Dispose();
            Controls.Clear();
            int height = 0;
            // Top-docked controls added later sit above earlier ones, so adding from the last
            // string to the first puts labels[0] at the top; an empty list adds nothing and gives
            // height 0.
            for (int i = labels.Count - 1; i >= 0; i--)
            {
                Label label = new Label();

                label.Padding = createMargin(i);
                label.Text = labels[i];
                label.Dock = DockStyle.Top;
                label.AutoSize = true;
                Controls.Add(label);
                height += label.Height;
            }
            Height = height;
            ResumeLayout();
        }

        /// <summary>
        /// With three lines, index 0 gets top 7 and bottom 3, index 1 gets 3 and 3, and index 2
        /// gets top 3 and bottom 7; a single line gets 7 on all sides, and left and right are
        /// always MarginLength.
        /// </summary>
        private Padding createMargin(int lineIndex)
        {
            int top = MarginLength, left = MarginLength, right = MarginLength, bottom = MarginLength;
            if (lineIndex != 0)
            {
                top = BetweenLength;
            }
            if (lineIndex + 1 != _labels.Count)
            {
                bottom = BetweenLength;
            }
            return new Padding(left, top, right, bottom);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
