/*
 * A PictureBox that cycles its Image through a list of frames on each timer tick and, while the
 * control is disabled, draws the current image at half opacity. InitializeComponent creates the
 * timer enabled with a 200 ms interval, and the timer belongs to the components container, so
 * Dispose stops it. ImageList is read again on every tick, so the list may be swapped or edited
 * while the animation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Windows.Forms
{
  public class AnimationPictureBox : PictureBox 
  {
    public AnimationPictureBox()
	{
      InitializeComponent();
	}

    /// <summary>
    /// Position of the next frame in ImageList; it wraps to 0 once it passes the end.
    /// </summary>
    private int index;


    private List<Image> imageList;
    public List<Image> ImageList 
    {
      get{
        return imageList;
      }
      set{
        imageList = value;
      }
    }

    [DefaultValue(200)]
    public int IntervalMilliSeconds
    {
      get{
        return timer.Interval;
      }
      // The timer is stopped around the change and restarted only if it was running. Values below
      // 1 are rejected by the timer with an exception.
      set{
        if(timer.Enabled)
	    {
          timer.Enabled = false;
          timer.Interval = value;
          timer.Enabled = true;
        }
        else
        {
          timer.Interval = value; 
	    }
      }
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      // Enabled controls and controls with no image use normal PictureBox painting.
      if (Enabled || Image == null)
        {
          base.OnPaint(pe);
          return;
        }

        ImageAttributes attr = null;

        attr = new ImageAttributes();
        // This is an identity color matrix except for an alpha scale of 0.5, which halves every
        // pixel's opacity; the image is stretched to ClientRectangle.
        float[][] matrix = new float[][]
            {
              new float[] { 1, 0, 0, 0, 0 },
              new float[] { 0, 1, 0, 0, 0 },
              new float[] { 0, 0, 1, 0, 0 },
              new float[] { 0, 0, 0, 0.5f, 0},
              new float[] { 0, 0, 0, 0, 1 }
      };

        attr.SetColorMatrix(new ColorMatrix(matrix));

        pe.Graphics.DrawImage(Image, ClientRectangle, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, attr);


    }

    private void timer_Tick(object sender, EventArgs e)
	{
      List<Image> images = ImageList;

      if(images == null || images.Count == 0)
	  {
        return;
      }

      // Also resets when the list has shrunk below the stored index.
      if(images.Count <= index)
	  {
        index = 0;
      }

      Image image = images[index];

      Image = image;

      // In the designer the index never advances, so the first frame stays on screen.
      if(DesignMode)
	  {
        return;
      }
	  
      index++;
    }

    #region コンポーネント デザイナで生成されたコード
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timer = new Timer(components);
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();

      this.timer.Enabled = true;
      this.timer.Interval = 200;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);

      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary> 
    /// 使用されているすべてのリソースをクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer timer;


    #endregion
  }
}
